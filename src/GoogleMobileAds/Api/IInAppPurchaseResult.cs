namespace GoogleMobileAds.Api
{
    /// <summary>
    /// IInAppPurchaseResult encapsulates an in-app billing transaction that has been
    /// completed through the default Google Play in-app billing interface.
    /// </summary>
    /// <remarks>
    /// In-app purchase support is currently only available on Android.
    /// This interface has no effect on iOS.</remarks>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the unique product ID.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Notify the service that the purchase has been successfully processed.
        /// Once this method is called, it's up to processor to finish the purchase process.
        /// Most normal IAP transactions can complete prior to calling this method, except those for additional quantities for consumable items.
        /// </summary>
        /// <remarks>
        /// IMPORTANT: In the ProcessCompletedInAppPurchase event callback, the
        /// user should call "FinishPurchase" as soon as possible to avoid
        /// having a purchase in limbo.
        /// </remarks>
        void FinishPurchase();
    }
}
