/*
 * Initializes Unity Ads on start and shows video ads from three placements. Rewarded videos and
 * mini-game continue videos pass a result callback through their ShowOptions. A finished rewarded
 * video adds 60 bawang and refreshes the on-screen count. A finished continue video resumes
 * whichever mini-game Manager reports as running. The game-over placement has no callback, and
 * VungleAds is played instead when that placement is not ready.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAds : MonoBehaviour 
{
	public static UnityAds instance;

	public bool CAN_UNITY_ADS = false;
	
	ShowOptions options = new ShowOptions(); //NORMAL ADS FOR REWARD +60 BAWANG
	ShowOptions optionsForMiniGame = new ShowOptions(); //FOR MINIGAME ADS TO CONTINUE

	// Use this for initialization
	void Start () 
	{
		instance = FindObjectOfType(typeof(UnityAds)) as UnityAds;
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false);

		// The callbacks are bound in Start, so a show made before Start runs gets no result
		// handling.
		options.resultCallback = HandleShowResult;
		optionsForMiniGame.resultCallback = HandleShowResultMinigame;

		Invoke ("checkIfCanUnityAds", 2.33f);
	}

	public void checkIfCanUnityAds()
	{
	}

	public bool adsIsReady()
	{
		return Advertisement.IsReady ();
	}

	public void showRewardVideoAds()
	{
		if (Advertisement.IsReady("rewardedVideo")) 
		{
			Advertisement.Show ("rewardedVideo", options);
		}
		// The log runs whether or not the placement was ready; when it wasn't, nothing is shown
		// and no callback fires.
		print ("show reward ads...");
	}

	public void showUnityAds()
	{
		if (!Manager.instance.GAME_HAS_ADS) 
		{
			return;
		}

		if (Advertisement.IsReady("gameOverVid")) 
		{
			Advertisement.Show ("gameOverVid");
		}
        else
        {
			VungleAds.instance.showVungleAds ();
        }
	} 

	void HandleShowResult (ShowResult result)
	{
		switch (result)
		{
		// Only a finished view pays out; skipped and failed results are only logged.
		case ShowResult.Finished:
			Debug.Log ("Video completed. User rewarded  credits.");
			GameVars.instance.addBawang (60);
			InAppPurchase.instance.showRewardNotification ("+60 BAWANG!");
			Manager.instance.updateBawangValTxt ();
			break;
		case ShowResult.Skipped:
			Debug.LogWarning ("Video was skipped.");
			break;
		case ShowResult.Failed:
			Debug.LogError ("Video failed to show.");
			break;
		}
	}

	//FOR MINIGAME
	public void showMiniGameAds()
	{
		if (Advertisement.IsReady ("minigameContinue")) 
		{
			Advertisement.Show ("minigameContinue",optionsForMiniGame);
		}
	}

	void HandleShowResultMinigame (ShowResult _result)
	{
		switch (_result)
		{
		case ShowResult.Finished:
			print ("succes on watching for minigame");
				// currentMiniGameGoing picks the target: 1 resumes minigame1, 2 resumes minigame2,
				// and any other value ends the video with no continue.
				if(Manager.instance.currentMiniGameGoing==1)
				{
					minigame1.instance.continueWithAds();
				}

				if(Manager.instance.currentMiniGameGoing==2)
				{
					minigame2.instance.continueWithAds();
				}
			break;
		case ShowResult.Skipped:
			Debug.LogWarning ("Video was skipped.");
			break;
		case ShowResult.Failed:
			Debug.LogError ("Video failed to show.");
			break;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
