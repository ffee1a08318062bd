using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Internal to this assembly. LoadAd, Show, Hide and Destroy act on the view made by
    /// CreateBannerView, so it comes first. The position is given only at creation.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        #region Banner client

        /// <summary>
        /// Creates Google Mobile Ads platform-specific code responsible for
        /// BannerView.
        /// </summary>
        /// <param name="adUnitId">Ad unit ID.</param>
        /// <param name="adSize">Ad size.</param>
        /// <param name="position">Position on screen.</param>
        void CreateBannerView(
            string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Loads ad with the specified ad request in a platform-
        /// specific BannerView.
        /// </summary>
        /// <param name="request">Ad Request.</param>
        void LoadAd(AdRequest request);
        #endregion

        /// <summary>
        /// Shows the platform-specific BannerView on the device's screen.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the platform-specific BannerView on the device's screen.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the platform-specific BannerView object.
        /// </summary>
        void DestroyBannerView();
    }
}
