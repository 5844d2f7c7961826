/*
 * Native ad kinds; only a custom template kind is defined.
 */
namespace GoogleMobileAds.Api {
    public enum NativeAdType {
        CustomTemplate
    }
}
