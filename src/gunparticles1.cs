/*
 * Spawns chunks at position every half second, like gunparticles but with separate statics, so
 * neither class blocks the other.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class gunparticles1 : MonoBehaviour {
	public GameObject chunks;
	public GameObject clone;
	public GameObject position;
	public static bool playerlife = false;
	public static bool check = true;
	void Start () {
		check = true;
		playerlife = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		// Only one gunparticles1 spawns per cycle, since every instance shares the static check.
		if (check){
		clone = Instantiate<GameObject>(chunks,position.transform.position,position.transform.rotation);

				check = false;

				StartCoroutine("particleStart3");
		}
		
		
	}


		IEnumerator particleStart3(){
		yield return new WaitForSeconds(0.5f);
		check = true;
	}
}
