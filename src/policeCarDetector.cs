/*
 * Each frame casts a 10-unit ray along the object's local forward from its position plus
 * frontoffSets; if the closest collider hit is tagged "police", charterscript2 on this object or
 * its nearest parent is disabled, and nothing here re-enables it.
 */
using UnityEngine;

public class policeCarDetector : MonoBehaviour {
	
	private RaycastHit hit;
	private RaycastHit lefthit;	private RaycastHit ritehit;
	private RaycastHit backhit;
	private Ray ray;
	public Vector3 frontoffSets;
	public Vector3 leftoffSets;
	public Vector3 riteoffSets;
	public Vector3 backoffSets;

	void Start () {
		
	}

	void Update () {

		Vector3 fwd = transform.TransformDirection (Vector3.forward *10);
		Debug.DrawRay(transform.position + frontoffSets, fwd, Color.red);
		
		if (Physics.Raycast(transform.position + frontoffSets, fwd,  out hit , 10)) {
			if (hit.collider.tag == "police") {
				
				transform.GetComponentInParent<charterscript2>().enabled=false;
				
			}
			
		}
	}
}
