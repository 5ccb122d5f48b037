// Stand-in for the Unity engine: Application, NetworkReachability, Screen and SystemInfo.
using System;

namespace UnityEngine
{
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static string version { get { return "1.0"; } }
		public static int targetFrameRate { get; set; } = -1;
		/// <summary>Set by the host to simulate a lost connection.</summary>
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

		public static void OpenURL(string url) { Console.Out.WriteLine("OpenURL " + url); }

		/// <summary>Loads the scene the host registered at that build index.</summary>
		public static void LoadLevel(int index) { Host.LoadScene(index); }
	}

	public static class Screen
	{
		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class SystemInfo
	{
		public static string deviceModel { get { return "Stand-in Device"; } }
	}
}
