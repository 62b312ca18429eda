namespace GoogleMobileAds.Api
{
    #region Gender enum

    /// <summary>
    /// Gender value used to set the gender targeting information in a ad request.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Value representing unknown gender value.
        /// </summary>
        Unknown,

        /// <summary>
        /// Value representing gender as male.
        /// </summary>
        Male,

        /// <summary>
        /// Value representing gender as female.
        /// </summary>
        Female
    }

    #endregion

    #region Native Ad Enums

    /// <summary>
    /// NativeAd template type.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Custom native template ad.
        /// </summary>
        CustomTemplate
    }

    #endregion
}
