/*
 * Each frame casts a ray 13 units along the object's local left from its position plus
 * frontoffSets. A hit on a collider tagged "crash" calls Dead, which spawns Effect at heli's pose,
 * gives it heli's velocity and a random spin, then destroys heli.
 */
using UnityEngine;

public class leftRaycast : MonoBehaviour {
	private RaycastHit hit;
	private RaycastHit lefthit;	private RaycastHit ritehit;
	private RaycastHit backhit;
	private Ray ray;
	public GameObject Effect;
	public GameObject heli;
	public Vector3 frontoffSets;
	public Vector3 leftoffSets;
	public Vector3 riteoffSets;
	public Vector3 backoffSets;

	void Start () {

	}

	void Update () {

		 Vector3 direction = transform.TransformDirection (Vector3.left * 13);
		Debug.DrawRay(transform.position + frontoffSets, direction, Color.red);

		if (Physics.Raycast(transform.position + frontoffSets, direction,  out hit , 13)) {
			if (hit.collider.tag == "crash") {

				Dead ();

			}

		}

	}
	void Dead() {



		if(Effect && heli) {
			GameObject chunks= (GameObject) Instantiate(Effect, heli.transform.position, heli.transform.rotation);
			if(heli.GetComponent<Rigidbody>() && chunks.GetComponent<Rigidbody>()) {

				chunks.GetComponent<Rigidbody>().velocity = heli.GetComponent<Rigidbody>().velocity;
				// Integer Random.Range excludes its maximum, so the torque scale runs from 100 to
				// 1999.
				chunks.GetComponent<Rigidbody>().AddTorque(Random.rotation.eulerAngles * Random.Range(100,2000));


			}
		}
		Destroy(heli);


	}

}
