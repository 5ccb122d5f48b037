using UnityEngine;

public class VungleAds : MonoBehaviour 
{
	public static VungleAds instance;
	// Use this for initialization
	void Start () 
	{
		instance = FindObjectOfType (typeof(VungleAds)) as VungleAds;

		// instance is set at once, but the plugin is initialised only 0.5 s later.
		Invoke ("INITIALIZE", 0.5f);
	}

	void INITIALIZE()
	{
		string appId = "YOUR_VUNGLE_APP_ID";
		string zoneId = "Test_iOS";
		Vungle.init(appId, zoneId, "vungleTest");
	}
	
	public void showVungleAds()
	{
		Vungle.playAd ();
	}

	// Update is called once per frame
	void Update () 
	{
	
	}
}
