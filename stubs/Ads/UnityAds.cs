// Stand-in for the Unity Ads service (UnityEngine.Advertisements): no network; a shown video reports testResult at once.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		/// <summary>Tests only: what a shown video reports.</summary>
		public static ShowResult testResult = ShowResult.Finished;
		/// <summary>Tests only: whether ads are ready once initialized.</summary>
		public static bool testReady = true;

		static bool initialized;

		public static void Initialize(string gameId, bool testMode)
		{
			initialized = true;
			Debug.Log("Ads initialized: " + gameId);
		}

		public static bool IsReady()
		{
			return initialized && testReady;
		}

		public static bool IsReady(string placementId)
		{
			return IsReady();
		}

		public static void Show(string placementId)
		{
			Show(placementId, null);
		}

		public static void Show(string placementId, ShowOptions options)
		{
			Debug.Log("Ad shown: " + placementId);
			if (options != null && options.resultCallback != null) options.resultCallback(testResult);
		}
	}
}
