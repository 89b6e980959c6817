using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Expected call order: CreateInterstitialAd, then LoadAd once per instance, IsLoaded can be
    /// polled before ShowInterstitial, and DestroyInterstitial when done.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        // Creates an interstitial ad. When the ad is displayed, the intersitialAd
        // object will receive onAdOpened()/onAdClosing() events.
        void CreateInterstitialAd(string adUnitId);

        // Makes a request to the server to supply an ad to the interstitial ad object.
        // This method should only be called once per instance of an interstitial ad
        // object.
        void LoadAd(AdRequest request);

        // Returns whether the interstitial ad is loaded or not.
        bool IsLoaded();

        // Show the initailized interstitial ad on top of the activity.
        void ShowInterstitial();

        // Destroys the interstitial when it is no longer needed.
        void DestroyInterstitial();
    }
}
