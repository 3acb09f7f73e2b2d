// Stand-in declarations of the Google Mobile Ads plugin types that the files in src/GoogleMobileAds
// name. Nothing calls them, so they are bare.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest { }
    public class AdFailedToLoadEventArgs : EventArgs { }
    public class CustomNativeEventArgs : EventArgs { }
}
