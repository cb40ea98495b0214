/*
 * Internal interstitial ad contract: it creates the ad for an ad unit ID, loads it with an
 * AdRequest, reports IsLoaded, shows it and destroys it. Five EventHandler events report loading,
 * load failure with AdFailedToLoadEventArgs, opening, closing and leaving the application.
 */
using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal interface IInterstitialClient
    {
        event EventHandler<EventArgs> OnAdLoaded;
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<EventArgs> OnAdOpening;
        event EventHandler<EventArgs> OnAdClosed;
        event EventHandler<EventArgs> OnAdLeavingApplication;

        void CreateInterstitialAd(string adUnitId);

        void LoadAd(AdRequest request);

        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();
    }
}
