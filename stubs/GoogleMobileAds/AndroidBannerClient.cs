// Stand-in for the ad SDK's Android banner client: there is no ad service here, so every load reports a failed
// load to the listener and no banner is ever shown.
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Android
{
	internal class AndroidBannerClient : IGoogleMobileAdsBannerClient
	{
		private readonly IAdListener listener;

		public AndroidBannerClient(IAdListener listener)
		{
			this.listener = listener;
		}

		public bool Hidden { get; private set; }

		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
		}

		public void LoadAd(AdRequest request)
		{
			listener.FireAdFailedToLoad("No ad service");
		}

		public void ShowBannerView()
		{
			Hidden = false;
		}

		public void HideBannerView()
		{
			Hidden = true;
		}

		public void DestroyBannerView()
		{
			Hidden = true;
		}
	}
}
