// Stand-in for the AdMob plug-in (GoogleMobileAds.Api): no network; loading succeeds at once and showing prints.
using System;
using System.Collections.Generic;
using UnityEngine;

#pragma warning disable 67 // events the subscribers need but the stand-in never raises (no failures, nobody leaves the app)

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight, Center }

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest
	{
		public List<string> testDevices = new List<string>();

		public class Builder
		{
			AdRequest request = new AdRequest();

			public Builder AddTestDevice(string deviceId)
			{
				request.testDevices.Add(deviceId);
				return this;
			}

			public AdRequest Build()
			{
				return request;
			}
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message;
	}

	public class Reward : EventArgs
	{
		public string Type;
		public double Amount;
	}

	public class BannerView
	{
		public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		/// <summary>
		/// The ad unit, size and position are ignored here; the real BannerView builds its banner
		/// from them.
		/// </summary>
		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }

		public void LoadAd(AdRequest request)
		{
			if (OnAdLoaded != null) OnAdLoaded(this, EventArgs.Empty);
		}

		public void Show()
		{
			Debug.Log("Banner shown");
		}

		public void Hide()
		{
			Debug.Log("Banner hidden");
		}

		public void Destroy() { }
	}

	/// <summary>What the interstitial and the reward video share: LoadAd loads it, Show plays it to its end.</summary>
	public abstract class FullScreenAd
	{
		public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		protected bool loaded;

		protected void Load()
		{
			loaded = true;
			if (OnAdLoaded != null) OnAdLoaded(this, EventArgs.Empty);
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		// Prints what is shown, then opening, what the ad itself raises, and closed.
		protected void Play(string shown, Action whilePlaying)
		{
			loaded = false;
			Debug.Log(shown);
			if (OnAdOpening != null) OnAdOpening(this, EventArgs.Empty);
			whilePlaying();
			if (OnAdClosed != null) OnAdClosed(this, EventArgs.Empty);
		}
	}

	public class InterstitialAd : FullScreenAd
	{
		public InterstitialAd(string adUnitId) { }

		public void LoadAd(AdRequest request)
		{
			Load();
		}

		public void Show()
		{
			Play("Interstitial shown", () => { });
		}

		public void Destroy()
		{
			loaded = false;
		}
	}

	public class RewardBasedVideoAd : FullScreenAd
	{
		public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();

		public event EventHandler<EventArgs> OnAdStarted;
		public event EventHandler<Reward> OnAdRewarded;

		public void LoadAd(AdRequest request, string adUnitId)
		{
			Load();
		}

		/// <summary>Plays the video to its end: opening, started, rewarded, closed.</summary>
		public void Show()
		{
			// Opening, started, rewarded and closed all fire before Show returns, with a fixed
			// reward of 1; the real plug-in raises them later, while and after the player watches
			// the video.
			Play("Rewarded video shown", () => {
				if (OnAdStarted != null) OnAdStarted(this, EventArgs.Empty);
				if (OnAdRewarded != null) OnAdRewarded(this, new Reward { Type = "reward", Amount = 1 });
			});
		}
	}
}
