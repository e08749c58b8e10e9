/*
 * Shrinks a health bar's x-scale each frame while any object tagged "chunks" exists, at a
 * per-level rate, and meanwhile flashes a blood overlay. When no such object is found, the overlay
 * is hidden and its coroutine stopped, so the next burst restarts it. Below zero width the bar
 * sets barstop and deactivates itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class bar : MonoBehaviour {

	Vector3 scale ;
	public static bool healtbtnchecker;
	public GameObject bloodscreen;
	public static bool bloodchecker;
	public static bool gamepaused;
	public AudioClip reactionsound;

	public static  bool barstop=false;

	// Use this for initialization
	void Start () {
		// Statics outlive scene loads, so every shared flag, including lifeBarChecker on
		// charterstop, CharterScript and charterscript5, is cleared here.
		gamepaused =false;
		charterstop.lifeBarChecker = false;
		onblood = false;
		barstop = false;
		bloodchecker = false;
		healtbtnchecker = false;
		CharterScript.lifeBarChecker = false; charterscript5.lifeBarChecker = false;
	}
	public static bool onblood;
	// Update is called once per frame
	void Update () {

		if (GameObject.FindWithTag("chunks")) {	
			print ("Fire On");
		} else{

			print ("Fire Off");
		}
		if (charterstop.lifeBarChecker) {
			StartCoroutine("attack");
			
		}
		print ("Player Life  "+gunparticles.playerlife);

		if (GameObject.FindWithTag ("chunks")) {	

			// Only levels 3 to 18 drain; others leave the bar alone. Steps ignore frame time: at
			// 0.003 a width of 1 goes below zero on frame 334.
			if (Application.loadedLevel == 3) {
				GetComponent<AudioSource> ().clip = reactionsound;
				// Once per burst of fire, as the flashing below.
				if (!bloodchecker)
					GetComponent<AudioSource> ().PlayOneShot (reactionsound);
				transform.localScale += new Vector3 (-0.003f, 0, 0);
				}
			
			if (Application.loadedLevel == 4) {
				transform.localScale += new Vector3 (-0.003f, 0, 0);
			
			}
			if (Application.loadedLevel == 5) {
				transform.localScale += new Vector3 (-0.003f, 0, 0);
				
			}

			if (Application.loadedLevel == 6) {
				transform.localScale += new Vector3 (-0.003f, 0, 0);
				
			}

			if (Application.loadedLevel == 7) {
				// Levels 7 and 10 use 0.002, so a width of 1 lasts about 500 frames.
				transform.localScale += new Vector3 (-0.002f, 0, 0);		
			}

			if (Application.loadedLevel == 8) {
				transform.localScale += new Vector3 (-0.003f, 0, 0);		
			}
			if (Application.loadedLevel == 9) {
				transform.localScale += new Vector3 (-0.003f, 0, 0);		
			}
			if (Application.loadedLevel == 10) {
				transform.localScale += new Vector3 (-0.002f, 0, 0);		
			}
			if (Application.loadedLevel == 11) {
				transform.localScale += new Vector3 (-0.003f, 0, 0);		
			}
			if (Application.loadedLevel == 12) {
				transform.localScale += new Vector3 (-0.003f, 0, 0);		
			}
			if (Application.loadedLevel == 13) {
				transform.localScale += new Vector3 (-0.003f, 0, 0);		
			}

			if (Application.loadedLevel == 14) { // SP : Loop Factory

				transform.localScale += new Vector3 (-0.003f, 0, 0);
				
			}
			if (Application.loadedLevel == 15) {
				transform.localScale += new Vector3 (-0.003f, 0, 0);		
			}
			if (Application.loadedLevel == 16) {
				transform.localScale += new Vector3 (-0.003f, 0, 0);		
			}
			if (Application.loadedLevel == 17) // Loop Factory
			{
				transform.localScale += new Vector3(-0.003f, 0, 0);
			}
			if (Application.loadedLevel == 18) {
				transform.localScale += new Vector3 (-0.003f, 0, 0);		
			}

		// bloodchecker keeps the flashing to one coroutine per burst; the else branch clears it
		// when the fire ends.
		if (!bloodchecker) {

			StartCoroutine("c_bloodscreen");
			bloodchecker = true;
		}
		scale = transform.localScale;
		healtbtnchecker = true;
		if(scale.x<0)
		{
			barstop=true;
			gameObject.SetActive(false);
			print ("ok");
		}
	
		}else{
			
			bloodscreen.SetActive(false);
			StopCoroutine("c_bloodscreen");
			bloodchecker=false;
		}

	}

	/// <summary>
	/// Toggles the overlay on and off every 0.2 s for x from 0 to 150, which is 151 cycles or about
	/// 60 s.
	/// </summary>
	IEnumerator c_bloodscreen()
	{
		int x = 0;
		while(x<=150)
		{
			bloodscreen.SetActive(true);
			yield return new WaitForSeconds(0.2f);
			
			bloodscreen.SetActive(false);
			yield return new WaitForSeconds(0.2f);
			print ("blood screen");
			x++;
		}
		
	}


	/// <summary>
	/// Waits 0.4 s and ends with no further effect; Update starts a new one each frame that
	/// charterstop.lifeBarChecker is true.
	/// </summary>
	IEnumerator attack()
	{
			yield return new WaitForSeconds (0.4f);
	}

}
