using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class bar2 : MonoBehaviour {
	
	public static  bool barstop=false;
	
	// Use this for initialization

	public static bool gamepaused;
	public static bool playerHealth;

	public float healthDecriment;
	void Start () {
	playerHealth = false;
		gamepaused =false;
		charterstop.lifeBarChecker = false;
		barstop = false;
		CharterScript.lifeBarChecker = false; charterscript5.lifeBarChecker = false;
	}
	// Update is called once per frame
	void Update () {

		
		if (playerHealth) {
			// Shrinks by healthDecriment every frame, so the drain speed depends on frame rate.
			transform.localScale += new Vector3 (-healthDecriment, 0, 0);
		
		}

		if (transform.localScale.x <= 0 && !barstop) {
			// Clearing playerHealth stops further draining, and barstop keeps the failure to one
			// start while the width stays at or below zero.
			playerHealth=false;
			barstop=true;

			StartCoroutine("lvlfailed");
		}

	
	}

	IEnumerator lvlfailed()
	{

		yield return new WaitForSeconds (0.1f);
				GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Failed();
				// Time scale 0 freezes the game behind the failure dialog; it must be set back
				// elsewhere before play can resume.
				Time.timeScale=0;

	}

}
