using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// A custom native template client gives access to the assets of a
    /// custom native template ad and performs the standard ad actions:
    /// recordImpression and performClick.
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        string GetTemplateId();

        /// <summary>
        /// Keys are asset names, such as those returned by GetAvailableAssetNames.
        /// </summary>
        byte[] GetImageByteArray(string key);

        List<string> GetAvailableAssetNames();

        string GetText(string key);

        void PerformClick(string assetName);

        void RecordImpression();
    }
}
