namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An interface to be used for implementing a handler that deals with NSPA process.
    /// </summary>
    public interface IInAppPurchaseHandler
    {
        /// <summary>
        /// Occurs when an in-app purchase is finished (after user clicked to launch the iOS app store). Note that
        /// within the method implementation you need to call IInAppPurchaseResult.FinishPurchase() to finalize the ad
        /// flow and get back to the ad flow.
        /// </summary>
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <summary>
        /// Occurs when an NSPA ad sends an IAPurchase intent (inapp or subscription). If you want to prevent the
        /// purchase flow in case of a problem return false here otherwise return true.
        /// </summary>
        /// <param name="sku">The SKU of the item to purchase.</param>
        /// <returns><c>true</c>, if in app purchase intent should be started. Otherwise false.</returns>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Gets the android public key to use for android in-app purchase transactions.
        /// </summary>
        /// <value>The android public key.</value>
        string AndroidPublicKey { get; }
    }
}
