using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Internal to this assembly. CreateInterstitialAd comes before the other calls. IsLoaded tells
    /// whether ShowInterstitial has an ad to show. Only an ad unit ID is given, with no size or
    /// position.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        #region Interstitial client

        /// <summary>
        /// Creates Google Mobile Ads platform-specific code responsible for
        /// InterstitialAd.
        /// </summary>
        /// <param name="adUnitId">Ad unit ID.</param>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Loads ad with the specified ad request in a platform-
        /// specific InterstitialAd.
        /// </summary>
        /// <param name="request">Ad Request.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Determines if the platform-specific interstitial ad has loaded
        /// and is available to show.
        /// </summary>
        /// <returns>Platform-specific interstitial loaded status</returns>
        bool IsLoaded();
        #endregion

        /// <summary>
        /// Shows the platform-specific InterstitialAd on the device's screen.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroys the platform-specific InterstitialAd.
        /// </summary>
        void DestroyInterstitial();
    }
}
