// Stand-in for the Vungle ads plug-in: no network; each call prints what it was asked.
using UnityEngine;

public static class Vungle
{
	public static void init(string androidAppId, string iosAppId, string windowsAppId)
	{
		Debug.Log("Vungle init: " + androidAppId + ", " + iosAppId + ", " + windowsAppId);
	}

	public static void playAd()
	{
		Debug.Log("Vungle ad played");
	}
}
