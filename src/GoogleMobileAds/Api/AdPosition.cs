/*
 * Declares the screen positions an ad can be placed at.
 */
namespace GoogleMobileAds.Api
{
	using UnityEngine;

   
	public enum AdPosition
	{

		Top,

		Bottom,

		TopLeft,

		TopRight,

		BottomLeft,

		BottomRight,

		Center
	}
}
