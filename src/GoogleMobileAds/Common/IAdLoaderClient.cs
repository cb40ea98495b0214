/*
 * Internal ad loader contract: LoadAd takes an AdRequest, and outcomes arrive as a load-failure
 * event or a custom native template loaded event.
 */
using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        void LoadAd(AdRequest request);
    }

}
