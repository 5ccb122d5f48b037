/*
 * Wraps the Google Mobile Ads plugin for three ad types: a banner, an interstitial and the shared
 * rewarded video singleton. RequestBanner and requestInterAds each build a new ad object, attach
 * its handlers and load it. The show, hide and destroy calls then act on whatever object the last
 * request stored, so a request must come first. Banner and interstitial calls other than
 * destroyInterAds return early when Manager.instance.GAME_HAS_ADS is false; the rewarded video
 * calls are not gated. Ad events drive each other: a loaded banner is hidden, closing an
 * interstitial shows the banner again, and an interstitial that is not ready hands off to
 * VungleAds.
 */
using GoogleMobileAds.Api;
using System;
using UnityEngine;

// Example script showing how to invoke the Google Mobile Ads Unity plugin.
public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    /// <summary>
    /// Replaced on every RequestBanner call, so showBannerAds and hideBannerAds need at least one
    /// request to have run.
    /// </summary>
    BannerView bannerView;
    InterstitialAd interstitial;
    RewardBasedVideoAd rewardBasedVideo;
    /// <summary>
    /// Running average of frame time, kept by Update.
    /// </summary>
    float deltaTime;
    /// <summary>
    /// Static, so text set through OutputMessage is shared by every instance of this component.
    /// </summary>
    private static string outputMessage = string.Empty;

    public static string OutputMessage
    {
        set { outputMessage = value; }
    }

    /// <summary>
    /// Binds the rewarded video handlers when the component starts. Banner and interstitial
    /// handlers are attached per request instead, because those objects are recreated on each
    /// request.
    /// </summary>
    void Start()
    {
        // Get singleton reward based video ad reference.
        this.rewardBasedVideo = RewardBasedVideoAd.Instance;

        // RewardBasedVideoAd is a singleton, so handlers should only be registered once.
        this.rewardBasedVideo.OnAdLoaded += this.HandleRewardBasedVideoLoaded;
        this.rewardBasedVideo.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
        this.rewardBasedVideo.OnAdOpening += this.HandleRewardBasedVideoOpened;
        this.rewardBasedVideo.OnAdStarted += this.HandleRewardBasedVideoStarted;
        this.rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
        this.rewardBasedVideo.OnAdClosed += this.HandleRewardBasedVideoClosed;
        this.rewardBasedVideo.OnAdLeavingApplication += this.HandleRewardBasedVideoLeftApplication;
    }

    void Update()
    {
        // Moves the average a tenth of the way toward the latest frame time; at a steady 0.02 s
        // from 0 it reads 0.002, then 0.0038, and approaches 0.02.
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
    }

	/// <summary>
	/// Set true when an interstitial finishes loading and false after one is shown; while it is
	/// true, requestInterAds returns without building a new interstitial.
	/// </summary>
	public bool kaRerequestLngNgInterads=false;

	public void showBannerAds()
	{
		if (!Manager.instance.GAME_HAS_ADS) 
		{
			return;
		}

		bannerView.Show ();
		bannerView.Show ();
	}

	public void hideBannerAds()
	{
		if (!Manager.instance.GAME_HAS_ADS) 
		{
			return;
		}

		bannerView.Hide ();
	}

    public void RequestBanner()
    {
		if (!Manager.instance.GAME_HAS_ADS) 
		{
			return;
		}

		string adUnitId = "YOUR_ADMOB_BANNER_AD_UNIT_ID";

        // bannerAdView is compared by its string form, so only the exact text "top" places the
        // banner at the top and any other value, including other casing, puts it at the bottom.
        if (Manager.instance.bannerAdView.ToString() == "top")
        {
            bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Top);
        }
        else
        {
            bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
        }
        
        // Each request makes a fresh BannerView, so its handlers must be attached here, before
        // LoadAd, to catch the load result.
        bannerView.OnAdLoaded += this.HandleAdLoaded;
        bannerView.OnAdFailedToLoad += this.HandleAdFailedToLoad;
        bannerView.OnAdOpening += this.HandleAdOpened;
        bannerView.OnAdClosed += this.HandleAdClosed;
        bannerView.OnAdLeavingApplication += this.HandleAdLeftApplication;

        bannerView.LoadAd(this.createAdRequest());
    }

    public void requestInterAds()
    {
		if (!Manager.instance.GAME_HAS_ADS) 
		{
			return;
		}

		// Keeps a loaded but unshown interstitial from being replaced by a new request.
		if (kaRerequestLngNgInterads) 
		{
			return;
		}

		print ("REQUEST INTERADS...");

		string adUnitId = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";
        // A new InterstitialAd per request, with handlers attached before LoadAd.
        interstitial = new InterstitialAd(adUnitId);

        interstitial.OnAdLoaded += this.HandleInterstitialLoaded;
        interstitial.OnAdFailedToLoad += this.HandleInterstitialFailedToLoad;
        interstitial.OnAdOpening += this.HandleInterstitialOpened;
        interstitial.OnAdClosed += this.HandleInterstitialClosed;
        interstitial.OnAdLeavingApplication += this.HandleInterstitialLeftApplication;
        
        interstitial.LoadAd(this.createAdRequest());
    }

	/// <summary>
	/// Not gated on GAME_HAS_ADS and acts on the stored interstitial, so requestInterAds must have
	/// created one first.
	/// </summary>
	public void destroyInterAds()
    {
        interstitial.Destroy();
    }

    private AdRequest createAdRequest()
    {
        // Every load in this class uses this request, which adds "SIMULATOR" as a test device.
        return new AdRequest.Builder().AddTestDevice("SIMULATOR").Build();
    }

	/// <summary>
	/// Not gated on GAME_HAS_ADS, unlike the banner and interstitial requests.
	/// </summary>
	public void RequestRewardBasedVideo()
	{
        string adUnitId = string.Empty;

		this.rewardBasedVideo.LoadAd(this.createAdRequest(), adUnitId);
	}

    public void showInterAds()
    {
		if (!Manager.instance.GAME_HAS_ADS) 
		{
			return;
		}

		print ("SHOW INTERADS...");
        // When no interstitial has loaded, a VungleAds ad is played instead, so each call attempts
        // some full-screen ad.
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
			// Clearing the flag lets the next requestInterAds call load a replacement.
			kaRerequestLngNgInterads = false;
        }
        else
        {
			VungleAds.instance.showVungleAds ();

        }
    }

	/// <summary>
	/// Does nothing if the video has not loaded yet.
	/// </summary>
	public void ShowRewardBasedVideo()
	{
		if (this.rewardBasedVideo.IsLoaded())
		{
			this.rewardBasedVideo.Show();
		}
		else
		{
			
		}
	}

    #region Banner callback handlers

    public void HandleAdLoaded(object sender, EventArgs args)
    {
        // A newly loaded banner is hidden at once and stays off screen until showBannerAds runs.
        hideBannerAds();
        print("HandleAdLoaded event received.");
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleFailedToReceiveAd event received with message: "+ args.Message);
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
        print("HandleAdOpened event received");
    }

    void HandleAdClosing(object sender, EventArgs args)
    {
        print("HandleAdClosing event received");
    }

    public void HandleAdClosed(object sender, EventArgs args)
    {
        print("HandleAdClosed event received");
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
        print("HandleAdLeftApplication event received");
    }

    #endregion

    #region Interstitial callback handlers

    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
		kaRerequestLngNgInterads = true;
        print("HandleInterstitialLoaded event received.");
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleInterstitialFailedToLoad event received with message: "+ args.Message);
    }

    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
        print("HandleInterstitialOpened event received");
    }

    void HandleInterstitialClosing(object sender, EventArgs args)
    {
        print("HandleInterstitialClosing event received");
   }

    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        // Brings the banner back after an interstitial closes, which pairs with the hide in
        // HandleAdLoaded.
        showBannerAds();
        print("HandleInterstitialClosed event received");
    }

    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
        print("HandleInterstitialLeftApplication event received");
    }

    #endregion

    #region RewardBasedVideo callback handlers

    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        // A loaded rewarded video is shown immediately, so RequestRewardBasedVideo alone is enough
        // to play one when it is available.
        ShowRewardBasedVideo();
        print("HandleRewardBasedVideoLoaded event received.");
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleRewardBasedVideoFailedToLoad event received with message: " + args.Message);
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoStarted event received");
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoClosed event received");
    }

    /// <summary>
    /// Reward carries the type and amount granted; this handler only logs them.
    /// </summary>
    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        string type = args.Type;
        double amount = args.Amount;
        print("HandleRewardBasedVideoRewarded event received for " + amount.ToString() + " " + type);
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLeftApplication event received");
    }
    #endregion
}
