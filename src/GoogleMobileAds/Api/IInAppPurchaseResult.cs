namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An interface to be used for finishing an in app purchase process. Sent back from the in app purchase handler after
    /// the webclient is created.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Finish the purchase flow. Should be called after the NSPA webClient has been created.
        /// </summary>
        void FinishPurchase();

        /// <summary>
        /// Gets the product identifier of the item to purchase.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }
    }
}
