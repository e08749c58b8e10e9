namespace GoogleMobileAds.Api
{
    // Gender for use in an AdRequest.
    public enum Gender
    {
        // Unknown gender.
        Unknown,

        // Male gender.
        Male,

        // Female gender.
        Female
    }
}
