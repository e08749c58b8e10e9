using UnityEngine;

/// <summary>
/// Level 9's hit flags, raised by Hit_Body.
/// </summary>
public class EnemyRunLevel7 : MonoBehaviour {
	public static bool newchk;
	public static bool newchk2;
	public static bool newchk3;
	public static bool newchk4;
	public static bool newchk5;
	public static bool newchk6;
	public static bool newchk7;
}
