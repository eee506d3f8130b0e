namespace GoogleMobileAds.Api
{
    /// <summary>
    /// IDefaultInAppPurchaseProcessor provides a mechanism to process in-app purchases
    /// brokered from Google Play, using Google Play Billing.
    /// </summary>
    /// <remarks>
    /// In-app purchase support is currently only available on Android.
    /// This interface has no effect on iOS.
    /// </remarks>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Process a completed in-app purchase (IAP) after the associated impression has been presented.
        /// This interface has the following semantics: It's called once the payment for the in-app purchase is successful, just after the impression that triggered the IAP has been presented.
        /// This allows the publisher to provide the product to the user and potentially refetch some data for it, like a revised leaderboard.
        /// IMPORTANT: In some cases, this method may be called a second time for the same purchase, e.g. if the app closes before FinishPurchase is called.
        /// </summary>
        /// <param name="result">
        /// The result of the completed purchase.
        /// </param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Return true if this is a valid purchase and the in-app purchase item selection should proceed.
        /// An "invalid" purchase in this case means that the associated consumable item has already been purchased and consumed.
        /// </summary>
        /// <param name="sku">
        /// Product ID of the item to confirm is valid for purchase.
        /// </param>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Android Public Key to be used for this application. This key is used to verify purchase transactions.
        /// </summary>
        /// <remarks>
        /// This must be set only if this in-app purchase processor is intended to verify purchases.
        /// It should be null if the purchases are verified server-side only.</remarks>
        string AndroidPublicKey { get; }
    }
}
