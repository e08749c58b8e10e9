using UnityEngine;

/// <summary>
/// Level 12's hit flags, raised by Hit_Body.
/// </summary>
public class EnemyRunLevel10 : MonoBehaviour {
	public static bool newchk;
	public static bool newchk2;
	public static bool newchk3;
	public static bool newchk4;
	public static bool newchk5;
}
