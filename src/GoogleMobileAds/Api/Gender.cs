/*
 * Three gender values; Unknown comes first and so is the default zero value.
 */
namespace GoogleMobileAds.Api {
    public enum Gender {
        Unknown, Male, Female
    }
}
