using UnityEngine;

/// <summary>
/// Walks its object forward at speed units a second while enabled.
/// </summary>
public class charterscript2 : MonoBehaviour {
	public float speed = 2;

	void Update () {
		transform.position += transform.forward * speed * Time.deltaTime;
	}
}
