/*
 * Each frame casts a ray 13 units along the object's local right from its position plus
 * frontoffSets. A hit on a collider tagged "crash" calls Dead, which spawns Effect at heli's pose
 * with heli's velocity and a random spin, then destroys heli.
 */
using UnityEngine;

public class rightRaycast : MonoBehaviour {
	private RaycastHit hit;
	private RaycastHit lefthit;	private RaycastHit ritehit;
	private RaycastHit backhit;
	private Ray ray;
	public GameObject Effect;
	public GameObject heli;
	public GameObject Cam;
	public Vector3 frontoffSets;
	public Vector3 leftoffSets;
	public Vector3 riteoffSets;
	public Vector3 backoffSets;

	void Start () {

	}

	void Update () {

		 Vector3 direction = transform.TransformDirection (Vector3.right *13);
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
				chunks.GetComponent<Rigidbody>().AddTorque(Random.rotation.eulerAngles * Random.Range(100,2000));


			}
		}
		// heli is destroyed even when Effect or either Rigidbody is missing; only the debris step
		// is skipped.
		Destroy(heli);


	}

}
