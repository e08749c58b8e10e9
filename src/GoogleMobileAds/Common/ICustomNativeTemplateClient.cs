using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// The keys passed to GetText, GetImageByteArray and PerformClick come from the names returned
    /// by GetAvailableAssetNames.
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        // Returns the template ID of the native custom template ad.
        string GetTemplateId();

        // Returns the byte[] value tied to the asset key.
        byte[] GetImageByteArray(string key);

        // Returns the list of asset keys.
        List<string> GetAvailableAssetNames();

        // Returns the string value tied to the asset key.
        string GetText(string key);

        // Notifies the Google Mobile Ads SDK that a click occurred on a custom
        // asset with |key| as its identifier.
        void PerformClick(string assetName);

        // Records impression from this nativeAd.
        void RecordImpression();
    }
}
