/*
 * Internal native express ad view contract: it creates the view for an ad unit ID and AdSize,
 * loads it with an AdRequest, shows, hides and destroys it. Five events report loading, load
 * failure, opening, closing and leaving the application.
 */
using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal interface INativeExpressAdClient
    {
        event EventHandler<EventArgs> OnAdLoaded;
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<EventArgs> OnAdOpening;
        event EventHandler<EventArgs> OnAdClosed;
        event EventHandler<EventArgs> OnAdLeavingApplication;

        void CreateNativeExpressAdView(string adUnitId, AdSize adSize,
                                       AdPosition position);

        /// <summary>
        /// Overload that places the view at explicit x and y coordinates instead of an AdPosition.
        /// </summary>
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x,
                               int y);

        void LoadAd(AdRequest request);
        void ShowNativeExpressAdView();
        void HideNativeExpressAdView();
        void DestroyNativeExpressAdView();
    }
}
