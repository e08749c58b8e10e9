using UnityEngine;

/// <summary>
/// Carried by a sniper level; it marks the level as one, so that playerhealth's failure runs there.
/// </summary>
public class TimeController : MonoBehaviour {
	public static bool isSniper { get { return FindObjectOfType(typeof(TimeController)); } }
}
