using UnityEngine;

/// <summary>
/// Base of the hit zones: the object whose Status takes the damage, the impact effect and the
/// impact sounds.
/// </summary>
public class AS_BulletHiter : MonoBehaviour {
	public GameObject RootObject;
	public GameObject ImpactEffect;
	public AudioClip[] Sounds = new AudioClip[0];

	void Awake () {
		// An unset RootObject means the zone belongs to the object at the top of its hierarchy.
		if (!RootObject) {
			RootObject = transform.root.gameObject;
		}
	}

	public virtual void OnHit (RaycastHit hit, AS_Bullet bullet) {
		if (ImpactEffect) {
			Instantiate(ImpactEffect, hit.point, Quaternion.identity);
		}
	}

	public void AddAudio (Vector3 point) {
		if (Sounds.Length > 0) {
			AudioSource.PlayClipAtPoint(Sounds[Random.Range(0, Sounds.Length)], point);
		}
	}
}
