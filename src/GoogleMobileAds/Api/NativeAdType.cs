namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Ad types. Currently only CustomTemplate is supported.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// As the only member, it is also default(NativeAdType).
        /// </summary>
        CustomTemplate,
    }
}
