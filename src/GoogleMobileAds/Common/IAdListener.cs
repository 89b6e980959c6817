namespace GoogleMobileAds.Common
{
    // Represents a collection of method delegates which the MonoBehaviour can call
    // when events occur with the associated BannerView or InterstitialAd objects.
    internal interface IAdListener
    {
        // Called when an ad is loaded into BannerView or InterstitialAd objects.
        void FireAdLoaded();

        // Called when an ad request failed for BannerView or InterstitialAd objects.
        void FireAdFailedToLoad(string message);

        // Called when BannerView or InterstitialAd objects are opened.
        void FireAdOpened();

        // Called when BannerView or InterstitialAd objects are about to return to
        // application after the user clicks on the ad.
        void FireAdClosing();

        // Called when BannerView or InterstitialAd objects ad are closed and the user
        // returned to the application from the ad.
        void FireAdClosed();

        // Called when a BannerView or InterstitialAd objects ad caused the user to
        // leave the application.
        void FireAdLeftApplication();
    }
}
