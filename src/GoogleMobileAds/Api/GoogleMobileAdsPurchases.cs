namespace GoogleMobileAds.Api {
    using UnityEngine;

    /// <summary>
    /// Reflects the gender of a user.
    /// </summary>
    public enum Gender {
        /// <summary>
        /// Unknown is 0, so an unset gender reads as Unknown.
        /// </summary>
        Unknown,
        Male,
        Female
    }

    /// <summary>
    /// Represents the resolution type of a purchase.
    /// </summary>
    public enum PurchaseResolutionType {
        /// <summary>
        /// Failure is 0, so an unset resolution reads as a failure. Reordering members changes
        /// their integer values.
        /// </summary>
        Failure,
        Success,
        Cancelled,
        InvalidProduct,
    }

    /// <summary>
    /// Represents the custom InApp purchase.
    /// </summary>
    public interface ICustomInAppPurchase {
        /// <summary>
        /// Gets the product ID.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }

        /// <summary>
        /// Records the resolution.
        /// </summary>
        /// <param name="resolution">Resolution.</param>
        void RecordResolution (PurchaseResolutionType resolution);
    }

    /// <summary>
    /// Represents custom processor of in app purchases.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor {
        /// <summary>
        /// Processes a custom in app purchase.
        /// </summary>
        /// <param name="purchase">Purchase.</param>
        void ProcessInAppPurchase (ICustomInAppPurchase purchase);
    }

    /// <summary>
    /// Represents default processor of in app purchases.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor {
        /// <summary>
        /// Gets the Android public key.
        /// </summary>
        /// <value>The android public key.</value>
        string AndroidPublicKey { get; }

        /// <summary>
        /// Process completed purchase
        /// </summary>
        /// <param name="result">Result.</param>
        void ProcessCompletedInAppPurchase (IInAppPurchaseResult result);
        
        /// <summary>
        /// Check if purchase is valid.
        /// </summary>
        /// <param name="sku">Sku.</param>
        /// <returns><c>true</c>, if in app purchase is valid, <c>false</c> otherwise.</returns>
        bool IsValidPurchase (string sku);
    }

    /// <summary>
    /// Represents result of InAppPurchase. 
    /// </summary>
    public interface IInAppPurchaseResult {
        /// <summary>
        /// Gets the product ID.
        /// </summary>
        /// <value>The product ID.</value>
        string ProductId { get; }
        
        /// <summary>
        /// Finish this instance.
        /// </summary>
        void FinishPurchase ();
    }

    /// <summary>
    /// Six fixed screen anchors with values 0 to 5 in listed order; Top is the default.
    /// </summary>
    public enum AdPosition {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
