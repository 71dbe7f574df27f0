/*
 * Builds banner and interstitial ad clients; with no platform check, both calls return the Android
 * implementations, each constructed with the caller's listener.
 */
namespace GoogleMobileAds
{
    using GoogleMobileAds.Android;
    using GoogleMobileAds.Common;

    internal class GoogleMobileAdsClientFactory
    {
        internal static IGoogleMobileAdsBannerClient GetGoogleMobileAdsBannerClient(IAdListener listener)
        {
            return new AndroidBannerClient(listener);
        }

        internal static IGoogleMobileAdsInterstitialClient GetGoogleMobileAdsInterstitialClient(
                IAdListener listener)
        {
            return new AndroidInterstitialClient(listener);
        }
    }
}
