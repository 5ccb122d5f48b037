using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one global world: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as example/ does (scenes registered, scene 0 loaded, PlayerPrefs in a file) and plays
/// the player's actions through example's Actions, returning what the game printed meanwhile.
/// </summary>
public static class Play
{
	static string prefsFile;

	/// <summary>A launch: a first one on fresh PlayerPrefs, or a later one on the last launch's file. Taps past the sponsor.</summary>
	public static string Launch(bool fresh = true, int seed = 1)
	{
		Host.Reset();
		if (fresh || prefsFile == null) {
			prefsFile = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N") + ".txt");
		}
		PlayerPrefs.FilePath = prefsFile;
		UnityEngine.Random.InitState(seed);
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Scenes.Register();
		Host.LoadScene(0);
		Host.Frame();
		return Do("tap Sponsor gotoGame", "wait 0.1");
	}

	/// <summary>Launches and waits until the menu is up (past the comic intro on the first launches).</summary>
	public static string ToMenu(bool fresh = true, int seed = 1)
	{
		return Launch(fresh, seed) + Do("wait 16");
	}

	public static string Do(params string[] actions)
	{
		StringWriter output = new StringWriter();
		TextWriter old = Console.Out;
		Console.SetOut(output);
		try {
			foreach (string action in actions) Actions.Do(action);
		} finally {
			Console.SetOut(old);
		}
		return output.ToString();
	}

	public static GameObject Find(string name)
	{
		GameObject found = Host.Find(name);
		Assert.True(found != null, "no object " + name);
		return found;
	}

	public static bool Shown(string name)
	{
		return Find(name).activeInHierarchy;
	}
}
