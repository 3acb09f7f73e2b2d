using UnityEngine;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The gender of the NativeAd user.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown gender.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Male gender.
        /// </summary>
        Male = 1,
        /// <summary>
        /// Female gender.
        /// </summary>
        Female = 2,
    }

    /// <summary>
    /// NativeAdType that the NativeAds SDK will listen for.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Custom Native Templates.
        /// </summary>
        CustomTemplate
    }
}
