// Stand-in for the Google Mobile Ads Unity plugin's API classes that gecis and the Common interfaces use.
// No network: a requested ad counts as loaded, and showing it prints one line with the ad unit id.
using System;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class InterstitialAd
    {
        private readonly string adUnitId;
        private bool loaded;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        /// <summary>
        /// Counts as loaded at once; the plugin loads over the network.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            Console.WriteLine("showed ad " + adUnitId);
        }
    }
}
