using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Provides a unified interface for all platforms to manage banner ads.
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Unit id, size and position are fixed at creation; LoadAd only supplies the request.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
