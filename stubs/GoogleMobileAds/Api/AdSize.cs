// Stand-in for the ad SDK's AdSize class, so the ad client interfaces compile; nothing shows ads.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }
}
