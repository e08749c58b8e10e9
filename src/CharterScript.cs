using UnityEngine;

/// <summary>
/// A walker of levels 3 and 4: forward at the speed that playerhealth sets for the level.
/// </summary>
public class CharterScript : MonoBehaviour {
	public static float speed;
	public static bool lifeBarChecker;
	public static float timeSpawn;

	void Update () {
		transform.position += transform.forward * speed * Time.deltaTime;
	}
}
