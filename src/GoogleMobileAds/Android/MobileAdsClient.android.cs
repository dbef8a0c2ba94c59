/*
 * Holds a single eagerly created instance and starts the Google Mobile Ads SDK on Android through
 * JNI.
 */
using GoogleMobileAds.Common;
using UnityEngine;

namespace GoogleMobileAds.Android
{
    public class MobileAdsClient : IMobileAdsClient
    {
        private static MobileAdsClient instance = new MobileAdsClient();

        /// <summary>
        /// The private constructor makes Instance the only way to obtain the client.
        /// </summary>
        private MobileAdsClient() { }

        public static MobileAdsClient Instance
        {
            get { return instance; }
        }

        #region IMobileAdsClient implementation

        public void Initialize(string appId)
        {
            AndroidJavaClass playerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject activity = playerClass.GetStatic<AndroidJavaObject>("currentActivity");
            AndroidJavaClass mobileAdsClass = new AndroidJavaClass("com.google.android.gms.ads.MobileAds");

            // The SDK's static initialize receives the current Unity activity and the app id.
            mobileAdsClass.CallStatic("initialize", activity, appId);
        }

        #endregion
    }
}
