/*
 * Contract for a custom native ad: template id, assets looked up by key, and click and impression
 * reporting.
 */
#region


using System.Collections.Generic;

#endregion

namespace GoogleMobileAds.Common
{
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
