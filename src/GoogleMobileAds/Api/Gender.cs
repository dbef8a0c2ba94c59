namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An enum for defining the gender for the request.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is first, so it is the default (0) value.
        /// </summary>
        Unknown,
        Male,
        Female,
    }
}
