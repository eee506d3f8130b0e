namespace GoogleMobileAds.Api
{
    /// <summary>
    /// ICustomInAppPurchaseProcessor provides a mechanism to process in-app
    /// purchases brokered from another source.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Process an in-app purchase (IAP) brokered from an external source.
        /// This interface has the following semantics: It's called when an impression that triggered the IAP is presented.
        /// This allows the publisher to present the IAP choice to the user.
        /// Once the IAP has been brokered to an external source and a resolution is determined, the external party should record the resolution.
        /// </summary>
        /// <param name="purchase">
        /// The ICustomInAppPurchase representing the IAP being brokered.
        /// </param> 
        void ProcessInAppPurchase(ICustomInAppPurchase purchase); 
    }
}
