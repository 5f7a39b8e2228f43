// Stand-in for the Google Mobile Ads service, not the real one: no network and no ads. A loaded
// interstitial is ready, Show prints that it shows, Destroy drops it.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize
    {
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId) => this.adUnitId = adUnitId;

        public void LoadAd(AdRequest request) => loaded = true;

        public bool IsLoaded() => loaded;

        public void Show() => Console.WriteLine("[ads] interstitial " + adUnitId + " shows");

        public void Destroy() => loaded = false;
    }
}
