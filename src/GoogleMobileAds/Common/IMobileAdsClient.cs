/*
 * Ads client contract: initialize with an app id, then set the app's volume or mute it.
 */
using GoogleMobileAds.Api;
using GoogleMobileAds.Api.Mediation;

namespace GoogleMobileAds.Common {
    public interface IMobileAdsClient {
        void Initialize(string appId);
        void SetApplicationVolume(float volume);
        void SetApplicationMuted(bool muted);
    }
}
