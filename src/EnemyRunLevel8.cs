using UnityEngine;

/// <summary>
/// Level 10's hit flags, raised by Hit_Body.
/// </summary>
public class EnemyRunLevel8 : MonoBehaviour {
	public static bool newchk;
	public static bool newchk2;
	public static bool newchk3;
}
