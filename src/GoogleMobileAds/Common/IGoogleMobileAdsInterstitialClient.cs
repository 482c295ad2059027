using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Provides a unified interface for all platforms to manage interstitial ads.
    internal interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);

        void LoadAd(AdRequest request);

        /// <summary>
        /// Lets callers check for a loaded ad before calling ShowInterstitial.
        /// </summary>
        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();
    }
}
