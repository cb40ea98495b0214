// Stand-in for the Google Mobile Ads (AdMob) SDK: the types that src/GoogleMobileAds/ names, and an
// interstitial that loads at once and, shown, writes one line. No ad is fetched or shown.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }

    public class AdSize
    {
    }

    public enum AdPosition { Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight, Center }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request) => loaded = true;

        public bool IsLoaded() => loaded;

        public void Show()
        {
            Console.WriteLine("[ad] interstitial " + adUnitId + " shown");
            loaded = false;
        }
    }
}
