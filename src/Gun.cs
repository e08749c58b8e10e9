using UnityEngine;

/// <summary>
/// The player's rifle: the fire button fires a bullet from the magazine, the scope button's
/// handler Zoom toggles the scope (Zooming is set while the scope is in).
/// </summary>
public class Gun : MonoBehaviour {
	public static bool Zooming;
	public GameObject Bullet;

	void Start () {
		Zooming = false;
	}

	public void Fire () {
		if (playerhealth.Magzine > 0) {
			Instantiate(Bullet, transform.position, transform.rotation);
			playerhealth.Magzine--;
			playerhealth.bulletcounter++;
		}
	}

	public void Zoom () {
		Zooming = !Zooming;
	}
}
