namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Callbacks a platform client raises to forward ad lifecycle events.
    /// </summary>
    internal interface IAdListener
    {
        void FireAdLoaded();

        /// <summary>
        /// Carries the failure reason as a message string.
        /// </summary>
        void FireAdFailedToLoad(string message);

        void FireAdOpened();

        void FireAdClosing();

        void FireAdClosed();

        void FireAdLeftApplication();
    }
}
