namespace GoogleMobileAds.iOS {
    using GoogleMobileAds.Api;
    using GoogleMobileAds.Common;
    using UnityEngine;

    /// <summary>
    /// As a struct, every flag starts false; each wanted format must be set true.
    /// </summary>
    public struct NativeAdTypes {
        /// <summary>
        /// Specifies whether a DFP Custom Native Ad format is requested.
        /// </summary>
        public bool CustomTemplateAd;

        /// <summary>
        /// AdMob App Install ad format.
        /// </summary>
        public bool AppInstallAd;

        /// <summary>
        /// AdMob Content ad format.
        /// </summary>
        public bool ContentAd;
    }
}
