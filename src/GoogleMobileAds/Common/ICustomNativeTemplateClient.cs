using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    internal interface ICustomNativeTemplateClient
    {
        // Access methods.
        string GetTemplateId();

        // Getter methods for image asset objects.
        byte[] GetImageByteArray(string key);

        // Getter methods for text asset objects.
        List<string> GetAvailableAssetNames();
        /// <summary>
        /// Text is looked up by the names GetAvailableAssetNames returns; images come back as raw
        /// bytes.
        /// </summary>
        string GetText(string key);

        void PerformClick(string assetName);

        void RecordImpression();
    }
}
