/*
 * Declares native ad types; only CustomTemplate is listed.
 */
using UnityEngine;
namespace GoogleMobileAds.Api
{
	public enum NativeAdType
	{
		CustomTemplate
	}

}
