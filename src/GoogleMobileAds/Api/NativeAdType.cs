/*
 * Lists the native ad formats that can be requested; only a custom template format is defined.
 */
namespace GoogleMobileAds.Api {
    using UnityEngine;
    using GoogleMobileAds.Common;

    public enum NativeAdType {
        CustomTemplate
    }
}
