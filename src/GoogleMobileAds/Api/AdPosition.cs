namespace GoogleMobileAds.Api
{

    // Enumerates whether an ad is near the top or bottom of the screen.
    public enum AdPosition
    {
        // Positions the ad near the top of the screen.
        Top,

        // Positions the ad near the bottom of the screen.
        Bottom
    }
}
