/*
 * Reads a loaded custom template ad: its template id, its asset names, and text or image bytes by
 * key, plus click and impression reporting.
 */
namespace GoogleMobileAds.Common
{
    using System.Collections.Generic;

    public interface ICustomNativeTemplateClient
    {
        List<string> GetAvailableAssetNames();
        byte[] GetImageByteArray(string key);
        string GetTemplateId();
        string GetText(string key);
        void PerformClick(string assetName);
        void RecordImpression();
    }
}
