using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform client behind interstitials. The game's scripts show an interstitial only after
    /// IsLoaded returns true, and fall back to a StartApp splash otherwise.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Creates an interstitial ad.
        /// </summary>
        /// <param name="adUnitId">Ad Unit ID.</param>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Loads an interstitial ad with the specified AdRequest.
        /// </summary>
        /// <param name="request">AdRequest for this ad.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Returns true if interstitial has finished loading.
        /// </summary>
        /// <returns>true if the interstitial ad has finished loading.</returns>
        bool IsLoaded();

        /// <summary>
        /// Presents the loaded interstitial ad.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroys the interstitial ad.
        /// </summary>
        void DestroyInterstitial();

        /// <summary>
        /// Sets the in-app purchase params. This should be called only from the adaptor implementation
        /// which communicates directly with the native sdk.
        /// </summary>
        /// <param name="listener">IInAppPurchaseListener.</param>
        /// <param name="androidPublicKey">Android Public Key.</param>
        void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey);
    }
}
