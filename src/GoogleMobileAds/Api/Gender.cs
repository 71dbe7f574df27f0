/*
 * Unknown comes first, so it is the enum's default zero value.
 */
namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
