/*
 * Contract for a custom native template ad: read its template id and its assets by key, and report
 * clicks and impressions.
 */
namespace GoogleMobileAds.Common
{
    using System.Collections.Generic;
    public interface ICustomNativeTemplateClient
    {
        string GetTemplateId();

        byte[] GetImageByteArray(string key);

        List<string> GetAvailableAssetNames();

        string GetText(string key);

        void PerformClick(string assetName);

        void RecordImpression();
    }
}
