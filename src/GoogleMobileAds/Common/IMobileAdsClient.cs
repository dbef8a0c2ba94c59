namespace GoogleMobileAds.Common
{
    // This interface is required to compile when only one network SDK is imported.
    public interface IMobileAdsClient
    {
        /// <summary>
        /// Takes the app ID, unlike the per-ad unit IDs elsewhere.
        /// </summary>
        void Initialize(string appId);
    }
}
