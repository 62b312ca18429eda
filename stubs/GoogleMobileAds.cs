/*
 * Stand-in for the ad SDK's types that src/GoogleMobileAds/Common names; no member of them is
 * called, so they are empty. No ad is requested or shown.
 */
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}
