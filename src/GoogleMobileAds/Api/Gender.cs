namespace GoogleMobileAds.Api
{

    // Enumerates genders that can be used with ad requests.
    public enum Gender
    {
        // Represents an unknown gender.
        Unknown,

        // Represents male gender.
        Male,

        // Represents female gender.
        Female
    }
}
