using UnityEngine;

/// <summary>
/// Flies along its forward; the first collider in its path gets the hit, then the bullet is gone.
/// </summary>
public class AS_Bullet : MonoBehaviour {
	public int Damage = 50;
	public float HitForce = 100;
	public float Speed = 300;

	void Update () {
		float step = Speed * Time.deltaTime;
		RaycastHit hit;
		if (Physics.Raycast(transform.position, transform.forward, out hit, step)) {
			AS_BulletHiter hiter = hit.collider.GetComponent<AS_BulletHiter>();
			if (hiter) {
				hiter.OnHit(hit, this);
			}
			Destroy(gameObject);
		} else {
			transform.position += transform.forward * step;
		}
	}
}
