namespace GoogleMobileAds.Common
{
    /// <summary>
    /// FireAdClosing comes right before FireAdClosed, so callers can act both before and after the
    /// ad closes.
    /// </summary>
    internal interface IAdListener
    {
        // Ad event fired when banner or interstitial ads are loaded.
        void FireAdLoaded();

        // Ad event fired when banner or interstitial ads fail to load.
        void FireAdFailedToLoad(string message);

        // Ad event fired when banner or interstitial ads are opened.
        void FireAdOpened();

        // Ad event fired right after banner or interstitial ads are closed.
        void FireAdClosing();

        // Ad event fired when banner or interstitial ads are closed.
        void FireAdClosed();

        // Ad event fired when an ad leaves your application.
        void FireAdLeftApplication();
    }
}
