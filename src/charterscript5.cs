/*
 * Holds one static flag whose single value all instances share.
 */
using UnityEngine;

public class charterscript5 : MonoBehaviour {
	public static bool lifeBarChecker;
}
