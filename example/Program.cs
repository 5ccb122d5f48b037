using System;
using System.IO;
using UnityEngine;

/// <summary>The host: keeps PlayerPrefs in a file, loads the sponsor scene and plays the actions read from standard input.</summary>
public static class Program
{
	public static void Main()
	{
		PlayerPrefs.FilePath = Environment.GetEnvironmentVariable("GAME_PREFS") ?? Path.Combine(AppContext.BaseDirectory, "playerprefs.txt");
		Scenes.Register();
		Host.LoadScene(0);
		// The first frame shows the sponsor before the player can tap.
		Host.Frame();
		string line;
		while ((line = Console.ReadLine()) != null) Actions.Do(line);
	}
}
