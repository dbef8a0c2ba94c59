/*
 * Keeps one AdMob interstitial loaded and falls back to AppLovin when it isn't ready. Start
 * publishes the static instance, keeps the object across scene loads, requests the AdMob ad and
 * initializes AppLovin. Each time the AdMob ad closes, it is destroyed and a fresh one is
 * requested, so every showing is followed by a new load.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using System;
using GoogleMobileAds.Common;
using GoogleMobileAds;

public class AdvertisementsManager : MonoBehaviour
{

	public static AdvertisementsManager instance;

	//AdMobInterstitial
	InterstitialAd adMob_Interstitial_1;

	[Header("Interstitials ID")]
	[Header("AdMob")]
	public string AdMobInterstitialID_1;

	// Use this for initialization
	void Start ()
	{
		// Other scripts reach the manager through this field, which is assigned only here in
		// Start.
		instance = this;
		// Keeps this object and its loaded ad alive when SimpleHideSplash loads the next scene.
		DontDestroyOnLoad (gameObject);
		 
		RequestAdmobInterstitial_1 ();	
		InitializeAppLovin ();	
	}

	// AdMobInitialization
	void RequestAdmobInterstitial_1 ()
	{
		// Initialize an InterstitialAd.
		this.adMob_Interstitial_1 = new InterstitialAd (AdMobInterstitialID_1);

		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder ().Build ();

		// Load the interstitial with the request.
		this.adMob_Interstitial_1.LoadAd (request);

		// admob-interstitial callback
		this.adMob_Interstitial_1.OnAdClosed += AdMob_Insterstitial_1_OnAdClosed;
	}

	/// <summary>
	/// Returns false without showing when loading hasn't finished, so callers can fall back.
	/// </summary>
	bool ShowAdmobInterstitial_1 ()
	{
		if (this.adMob_Interstitial_1.IsLoaded ()) {
			this.adMob_Interstitial_1.Show ();
			return true;
		} else {
			return false;
		}

	}

	// Destroy Admob Interstitial
	void DestroyAdmobInterstitial_1 ()
	{
		if (this.adMob_Interstitial_1 != null) {
			this.adMob_Interstitial_1.Destroy ();
		}
	}

	// Listeners

	// Admob Listener
	void AdMob_Insterstitial_1_OnAdClosed (object sender, EventArgs e)
	{
		DestroyAdmobInterstitial_1 ();	
		RequestAdmobInterstitial_1 ();
	}

	// applovin
	void InitializeAppLovin ()
	{
		AppLovin.InitializeSdk ();
		AppLovin.LoadRewardedInterstitial ();
		// AppLovin callbacks are registered against this GameObject's name.
		AppLovin.SetUnityAdListener (gameObject.name);
	}

	/// <summary>
	/// On a miss it starts a preload and returns false, so a later call may succeed; the string
	/// goes straight to ShowInterstitial.
	/// </summary>
	bool ShowAppLovinInterstitial (string numberOfInterstitial)
	{
		if (AppLovin.HasPreloadedInterstitial ()) {
			Debug.Log ("AppLovin");
			AppLovin.ShowInterstitial (numberOfInterstitial);
			return true;
		} else {
			AppLovin.PreloadInterstitial ();
			return false;
		}
	}

	// AD MANAGER

	public void DestroyInterstitials ()
	{
		DestroyAdmobInterstitial_1 ();
	}

	public void ShowSplashInterstitial(){
		// AdMob is tried first, and AppLovin only when AdMob has nothing loaded.
		if (ShowAdmobInterstitial_1 ()) {
		
		} else if (ShowAppLovinInterstitial ("1")) {
		}

	}

	public void ShowGameRestartInterstitial ()
	{
		if (ShowAdmobInterstitial_1 ()) {
			
		} else if (ShowAppLovinInterstitial ("2")) {
		}
	}
}
