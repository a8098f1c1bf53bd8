// Stand-in for Google Mobile Ads, an ad service that is not rebuilt: the types that the game's ad
// interfaces name, and nothing more. Nothing in the game calls those interfaces.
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
