/*
 * Ad loader contract: LoadAd starts a request, and the result arrives through either the failure
 * event or the custom-template-loaded event.
 */
using System;
using GoogleMobileAds.Api;
using GoogleMobileAds.Api.Mediation;

namespace GoogleMobileAds.Common {
    public interface IAdLoaderClient {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        void LoadAd(AdRequest request);
    }
}
