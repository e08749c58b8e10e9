using UnityEngine;

/// <summary>
/// Enabled on an enemy that has stopped to fire at the player.
/// </summary>
public class charterstop : MonoBehaviour {
	public static bool lifeBarChecker;

	void Update () {
		lifeBarChecker = true;
	}
}
