namespace GoogleMobileAds.Api
{
    /// <summary>
    /// ICustomInAppPurchase represents an in-app purchase where the creating
    /// party brokers the purchase details and provider to the processor.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the unique product ID.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Records the purchase resolution for the purchase.
        /// </summary>
        /// <param name="resolution">
        /// Purchase resolution for the associated brokered purchase.
        /// </param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
