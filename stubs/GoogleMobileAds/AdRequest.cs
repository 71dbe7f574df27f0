// Stand-in for the ad SDK's AdRequest (GoogleMobileAds.Api): an empty request. No ad service is reachable here.
namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}
}
