// Stand-in for the Google Mobile Ads SDK: the types that src/GoogleMobileAds/Common names.
// Declarations only; nothing in the game calls them.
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

namespace GoogleMobileAds.Api.Mediation
{
    public abstract class MediationExtras
    {
    }
}
