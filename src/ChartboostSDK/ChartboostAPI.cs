/*
 * Declares Chartboost enums for level type, click error and status bar behavior; the level types
 * are numbered 1 to 5.
 */
using UnityEngine;

namespace ChartboostSDK
{
	public enum CBLevelType
	{
		HIGHEST_LEVEL_REACHED = 1,
		CURRENT_AREA = 2,
		CHARACTER_LEVEL = 3,
		OTHER_SEQUENTIAL = 4,
		OTHER_NONSEQUENTIAL = 5
	}
	public enum CBClickError {
		UriInvalid,
		UriUnrecognized,
		AgeGateFailure,
		Internal
	};

	public enum CBStatusBarBehavior {
		Ignore,
		RespectButtons,
		Respect
	};
}
