/*
 * Three gender values; Unknown is member zero and so the enum default.
 */
namespace GoogleMobileAds.Api {
    public enum Gender {
        Unknown,
        Male,
        Female,
    }
}
