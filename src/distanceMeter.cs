using UnityEngine;

/// <summary>
/// On the player: each frame the distance to enemy 1 to 10, which playerControll's approach rules
/// read. An unset or destroyed enemy is as far as can be.
/// </summary>
public class distanceMeter : MonoBehaviour {
	public GameObject ene1;
	public GameObject ene2;
	public GameObject ene3;
	public GameObject ene4;
	public GameObject ene5;
	public GameObject ene6;
	public GameObject ene7;
	public GameObject ene8;
	public GameObject ene9;
	public GameObject ene10;
	public static float distance1;
	public static float distance2;
	public static float distance3;
	public static float distance4;
	public static float distance5;
	public static float distance6;
	public static float distance7;
	public static float distance8;
	public static float distance9;
	public static float distance10;

	void Start () {
		Update();
	}

	void Update () {
		distance1 = DistanceTo(ene1);
		distance2 = DistanceTo(ene2);
		distance3 = DistanceTo(ene3);
		distance4 = DistanceTo(ene4);
		distance5 = DistanceTo(ene5);
		distance6 = DistanceTo(ene6);
		distance7 = DistanceTo(ene7);
		distance8 = DistanceTo(ene8);
		distance9 = DistanceTo(ene9);
		distance10 = DistanceTo(ene10);
	}

	float DistanceTo (GameObject enemy) {
		if (!enemy) {
			return float.MaxValue;
		}
		return Vector3.Distance(transform.position, enemy.transform.position);
	}
}
