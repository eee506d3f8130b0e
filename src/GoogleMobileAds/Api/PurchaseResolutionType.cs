namespace GoogleMobileAds.Api
{
    ///<summary>
    /// Purchase resolution type.
    ///</summary>  
    public enum PurchaseResolutionType
    {
        ///<summary>
        /// The purchase resolution failed for an unknown reason. Do not elect to buy the in-app item.
        ///</summary>  
        Failure,

        ///<summary>
        /// The purchase resolution finished successfully.
        /// The client should elect to buy the in-app item.
        ///</summary>  
        Success,

        ///<summary>
        /// The user was not presented with the interstitial for the purchase.
        ///</summary>  
        Cancelled,

        ///<summary>
        /// The product identifier was invalid.
        ///</summary>  
        InvalidProduct,
    };
}
