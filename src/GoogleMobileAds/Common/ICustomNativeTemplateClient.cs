/*
 * Internal access to one custom native template ad: its template ID, image bytes and text looked
 * up by asset key, the asset names, clicks on a named asset and impression recording.
 */
using System;
using System.Collections.Generic;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal interface ICustomNativeTemplateClient
    {
        String GetTemplateId();
        byte[] GetImageByteArray(String key);
        List<String> GetAvailableAssetNames();
        String GetText(String key);
        void PerformClick(String assetName);
        void RecordImpression();
    }

}
