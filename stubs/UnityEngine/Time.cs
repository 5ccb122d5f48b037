// Stand-in for the Unity engine: Time (the game clock the host advances) and Debug (log lines on the console).
using System;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>Game time in seconds since the host started the clock.</summary>
		public static float time { get { return (float)Host.now; } }
		/// <summary>Seconds of game time in this frame (0.02 inside FixedUpdate).</summary>
		public static float deltaTime { get; internal set; }
		public static float fixedDeltaTime { get { return 0.02f; } }
		public static float timeScale { get; set; } = 1f;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Out.WriteLine(message); }
		public static void LogWarning(object message) { Console.Out.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.Out.WriteLine("Error: " + message); }
	}
}
