/*
 * Contract for a loaded custom native template ad: read its template id, asset names and per-key
 * text or image bytes, and report asset clicks and impressions.
 */
using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    // This is the client side interface for a custom native ad template.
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
