// Stand-in for the GoogleMobileAds.Api types that the game and its GoogleMobileAds/Common
// interfaces use; nothing is fetched. An interstitial loads at once for a non-empty unit id; Show
// is a device event followed by OnAdClosed, the user closing it; Destroy unloads it.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build ()
			{
				return new AdRequest ();
			}
		}
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public event EventHandler<EventArgs> OnAdClosed;

		public InterstitialAd (string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request)
		{
			loaded = !string.IsNullOrEmpty (adUnitId);
		}

		public bool IsLoaded ()
		{
			return loaded;
		}

		public void Show ()
		{
			if (loaded) {
				loaded = false;
				Engine.Event ("ad: AdMob interstitial " + adUnitId + " shown");
				if (OnAdClosed != null) {
					OnAdClosed (this, EventArgs.Empty);
				}
			}
		}

		public void Destroy ()
		{
			loaded = false;
			Engine.Event ("ad: AdMob interstitial " + adUnitId + " destroyed");
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}

	public class AdSize
	{
	}

	public enum AdPosition
	{
	}
}
