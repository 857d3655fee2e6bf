namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represent a pending inapp purchase that can be processed by a publisher.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// The product identifier of the inapp purchase.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Records the resolution of the Inapp purchase.
        /// </summary>
        /// <param name="resolution">PurchaseResolutionType enum for the resolution corresponding
        /// to the current Inapp purchase.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }

    /// <summary>
    /// Members take 0 to 3 in declaration order, so Failure is also the default value. Reordering
    /// them changes the number each one stands for.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// The purchase was valid, but could not be processed.
        /// </summary>
        Failure,

        /// <summary>
        /// The purchase was valid and was processed.
        /// </summary>
        Success,

        /// <summary>
        /// The purchase resulted in refund.
        /// </summary>
        Cancelled,

        /// <summary>
        /// The purchase was invalid.
        /// </summary>
        InvalidProduct
    }
}
