// Stand-in for the ad SDK's banner script on "AnalyticsAdmob": it requests its banner through
// GoogleMobileAdsClientFactory and listens to it; there is no ad service here, so the load fails and no banner shows.
using GoogleMobileAds;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour, IAdListener {

	private IGoogleMobileAdsBannerClient bannerClient;
	private bool bannerLoaded;

	void Start () {
		bannerClient = GoogleMobileAdsClientFactory.GetGoogleMobileAdsBannerClient(this);
		bannerClient.CreateBannerView(string.Empty, AdSize.Banner, AdPosition.Bottom);
		bannerClient.LoadAd(new AdRequest());
	}

	// The banner size in pixels, zero while no banner is loaded.
	public Vector2 GetAdSize() {
		if (!bannerLoaded)
			return Vector2.zero;
		return new Vector2(AdSize.Banner.Width, AdSize.Banner.Height);
	}

	public void HideBanner() {
		bannerClient.HideBannerView();
	}

	void IAdListener.FireAdLoaded() {	bannerLoaded = true;	}
	void IAdListener.FireAdFailedToLoad(string message) {
		bannerLoaded = false;
		Debug.Log("Banner failed to load: " + message);
	}
	void IAdListener.FireAdOpened() {	}
	void IAdListener.FireAdClosing() {	}
	void IAdListener.FireAdClosed() {	}
	void IAdListener.FireAdLeftApplication() {	}
}
