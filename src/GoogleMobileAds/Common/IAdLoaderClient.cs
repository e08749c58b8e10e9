using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Subscribe to both events before calling LoadAd, because a handler added after an event is
    /// raised does not receive it.
    /// </summary>
    public interface IAdLoaderClient
    {
        // Gets called when a native custom template ad is received.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Gets called when an ad request failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Makes a new ad request.
        void LoadAd(AdRequest request);
    }
}
