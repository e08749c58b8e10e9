using UnityEngine;

/// <summary>
/// Level 11's hit flags, raised by Hit_Body.
/// </summary>
public class SequenceController : MonoBehaviour {
	public static bool newchk1;
	public static bool newchk4;
	public static bool newchk7;
	public static bool newchk10;
}
