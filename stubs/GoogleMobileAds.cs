// Stand-in for the types of the Google Mobile Ads SDK that src/GoogleMobileAds/Common names; no ad
// service is reached or rebuilt, so they are empty.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest { }
    public class AdSize { }
    public class AdFailedToLoadEventArgs : EventArgs { }
    public class CustomNativeEventArgs : EventArgs { }
}
