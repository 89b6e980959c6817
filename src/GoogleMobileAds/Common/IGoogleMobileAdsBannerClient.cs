using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Expected call order: CreateBannerView first, LoadAd at most once per view, ShowBannerView or
    /// HideBannerView any number of times, and DestroyBannerView when done.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        // Creates a banner view, which will anchor itself to the provided ad position
        // on the screen.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Makes a request to the server to supply an ad to the banner view. This
        // method should only be called once per BannerView object.
        void LoadAd(AdRequest request);

        // Shows the BannerView on the screen. If the BannerView was hidden, this will
        // also instruct the server to start sending refreshed ads for free.
        void ShowBannerView();

        // Hides the BannerView from the screen. This will also instruct the server
        // to stop sending refreshed ads, to reduce request volume when the ad is
        // not shown.
        void HideBannerView();

        // Destroys a BannerView when it is no longer needed.
        void DestroyBannerView();
    }
}
