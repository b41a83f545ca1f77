// Stand-in for the Google Mobile Ads SDK (ad service): prints what it is asked to do; an ad counts
// as loaded once LoadAd was called.
using System;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public enum AdPosition { Top, Bottom }

    public class AdRequest
    {
        public class Builder
        {
            public Builder AddTestDevice(string deviceId) { return this; }
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class BannerView
    {
        readonly string adUnitId;
        /// <summary>
        /// Size and position are ignored and nothing is drawn, unlike the SDK, which places the
        /// banner on screen.
        /// </summary>
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { this.adUnitId = adUnitId; }
        public void LoadAd(AdRequest request) { Console.WriteLine("Ads banner LoadAd " + adUnitId); }
        public void Show() { Console.WriteLine("Ads banner Show"); }
        public void Hide() { Console.WriteLine("Ads banner Hide"); }
        public void Destroy() { Console.WriteLine("Ads banner Destroy"); }
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;
        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

        public void LoadAd(AdRequest request)
        {
            Console.WriteLine("Ads interstitial LoadAd " + adUnitId);
            loaded = true;
        }

        public bool IsLoaded() { return loaded; }
        public void Show() { Console.WriteLine("Ads interstitial Show"); }
    }
}
