// Stand-in for the ad SDK's AdRequest class, so the ad client interfaces compile; nothing loads ads.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }
}
