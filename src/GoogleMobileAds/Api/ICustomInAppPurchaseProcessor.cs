using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Custom InAppPurchase delegate which allows the app to process the product indentified by
    /// the product id.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Method which can be used to inspect the the pending custom inapp purchase. If the app
        /// is able to validate the purchase it can go ahead and process as if it was
        /// a regular inapp purchase. The processing needs to be followed by
        /// ICustomInAppPurchase.RecordResolution call.
        /// </summary>
        /// <param name="purchase">ICustomInAppPurchase object corresponding to the pending in-app
        /// purchase.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }

    /// <summary>
    /// Default non custom InAppPurchaseProcessor which allows the app to process the
    /// inapp puchase using the publisher supplied key.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// (Android-specific) The RSA-encoded public key from the Google Play Developer Console
        /// used to validate the In-App Purchase result.
        /// </summary>
        string AndroidPublicKey { get; }

        /// <summary>
        /// Checks whether the inApp purchase with the provided sku can be processed.
        /// It is not be possible to decrypt the purchase result if this method returns false.
        /// </summary>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Method to handle IInAppPurchaseResult object when the ad provider indicated
        /// a successful purchase. Using the IInAppPurchaseResult object the app can process
        /// the purchase and mark the prchase as resolved by calling
        /// IInAppPurchaseResult.FinishPurchase.
        /// </summary>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);
    }

    /// <summary>
    /// Result object passed to the app from the ad provider indicating a successful
    /// purchase. The app can call the ProcessCompletedInAppPurchase to complete the
    /// purchase using the product id.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// The product identifier of the inapp purchase.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Record the inapp purchase as finished. If the client does not call this the provider might
        /// issue a refund to the client.
        /// </summary>
        void FinishPurchase();
    }
}
