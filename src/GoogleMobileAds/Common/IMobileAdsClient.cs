namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Volume and mute are separate settings, and both apply app-wide to video assets.
    /// </summary>
    public interface IMobileAdsClient
    {
        // Initializes the Google Mobile Ads SDK.
        void Initialize(string appId);

        // Sets the application wide volume setting for video assets.
        void SetApplicationVolume(float volume);

        // Sets the default mute state for video assets.
        void SetApplicationMuted(bool muted);
    }
}
