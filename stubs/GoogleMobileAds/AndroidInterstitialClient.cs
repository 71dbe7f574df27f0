// Stand-in for the ad SDK's Android interstitial client: there is no ad service here, so every load reports a
// failed load to the listener and nothing is ever loaded.
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Android
{
	internal class AndroidInterstitialClient : IGoogleMobileAdsInterstitialClient
	{
		private readonly IAdListener listener;

		public AndroidInterstitialClient(IAdListener listener)
		{
			this.listener = listener;
		}

		public void CreateInterstitialAd(string adUnitId)
		{
		}

		public void LoadAd(AdRequest request)
		{
			listener.FireAdFailedToLoad("No ad service");
		}

		public bool IsLoaded()
		{
			return false;
		}

		public void ShowInterstitial()
		{
		}

		public void DestroyInterstitial()
		{
		}
	}
}
