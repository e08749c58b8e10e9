/*
 * Each frame turns its object to face target, if one is set.
 */
using UnityEngine;

public class LookAtTarget : MonoBehaviour {
	public Transform target;

	void Update () {
		if (target) {
			transform.LookAt(target);
		}
	}
}
