// Stand-in for the Google Mobile Ads SDK: the types that IAdLoaderClient names. Nothing calls them.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}
}
