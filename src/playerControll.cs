/*
 * Drives up to ten enemies around the player in shooting scenes and runs trigger-based cutscenes
 * and level completion. Each Update, when isShootingScene is set, it aims every assigned enemy's
 * LookAtTarget at this transform, then reads distanceMeter's ten static distances: at 15 or less
 * an enemy switches to running with charterstop, and at 20 or more it returns to walking with
 * charterscript2 and its gun effect and sound off. A per-enemy check flag records which state was
 * last applied, so each switch happens once. Triggers tagged "indi" or "indi2" stage a talking
 * scene, and "bcase" ends the level with the success dialog.
 */
using System.Collections;
using UnityEngine;

public class playerControll : MonoBehaviour {
	/// <summary>
	/// ene1 to ene10 pair in order with distanceMeter.distance1 to distance10 and with
	/// gunparticles, gunparticles1 up to gunparticles9; ene1, ene2 and ene3 to ene7 also take part
	/// in the trigger scenes.
	/// </summary>
	public GameObject ene1;
	public GameObject ene2;
	public GameObject ene3;
	public GameObject ene4;
	public GameObject ene5;
	public GameObject ene6;
	public GameObject ene7;
	public GameObject ene8;
	public GameObject ene9;
	public GameObject ene10;

	/// <summary>
	/// checkN is true while enemy N is treated as walking and false after it has been switched to
	/// running.
	/// </summary>
	bool check1 = true;
	bool check2 = true;
	bool check3 = true;
	bool check4 = true;
	bool check5 = true;
	bool check6 = true;
	bool check7 = true;
	bool check8 = true;
	bool check9 = true;
	bool check10 = true;
	bool check11 = true;
	bool check12 = true;
	bool check13 = true;
	bool check14 = true;
	bool check15 = true;
	public bool isShootingScene;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// Nothing in Update runs unless the scene is flagged as a shooting scene in the Inspector.
	if (isShootingScene) {
			// Unity objects convert to false when unassigned or destroyed, so empty or dead slots
			// are skipped; the target is reassigned every frame.
			if (ene1) {
				ene1.GetComponent<LookAtTarget>().target=transform;
			}
			if (ene2) {
				ene2.GetComponent<LookAtTarget>().target=transform;
			}
			if (ene3) {
				ene3.GetComponent<LookAtTarget>().target=transform;
			}
			if (ene4) {
				ene4.GetComponent<LookAtTarget>().target=transform;
			}
			if (ene5) {
				ene5.GetComponent<LookAtTarget>().target=transform;
			}
			if (ene6) {
				ene6.GetComponent<LookAtTarget>().target=transform;
			}
			if (ene7) {
				ene7.GetComponent<LookAtTarget>().target=transform;
			}
			if (ene8) {
				ene8.GetComponent<LookAtTarget>().target=transform;
			}
			if (ene9) {
				ene9.GetComponent<LookAtTarget>().target=transform;
			}
			if (ene10) {
				ene10.GetComponent<LookAtTarget>().target=transform;
			}
		// In loaded level 6 ene1 is the exception: on approach it keeps charterscript2 enabled and
		// charterstop disabled, the same components as its walking state, and only the animation
		// changes to "run".
		if (Application.loadedLevel == 6) {
				if (distanceMeter.distance1 <= 15 && check1) {
					check1 = false;
					ene1.GetComponent<charterscript2> ().enabled = true;
					ene1.GetComponent<charterstop> ().enabled = false;
					
					ene1.GetComponent<Animation>().CrossFade("run");
				}
			
		} else {
				// Example: distance1 falling from 16 to 14 fires this once and turns check1 false;
				// further frames at 14 do nothing until the far branch below resets it.
				if (distanceMeter.distance1 <= 15 && check1) {
					check1 = false;
					ene1.GetComponent<charterscript2> ().enabled = false;
					ene1.GetComponent<charterstop> ().enabled = true;
					
					ene1.GetComponent<Animation>().CrossFade("run");
			}
		
			}


			// Each enemy must be assigned and carry charterscript2, charterstop and Animation by
			// the time its distance first reaches 15, as these blocks use it directly.
			if (distanceMeter.distance2 <= 15 && check2) {
				check2 = false;
				ene2.GetComponent<charterscript2> ().enabled = false;
				ene2.GetComponent<charterstop> ().enabled = true;
				
				ene2.GetComponent<Animation>().CrossFade("run");


			}
			if (distanceMeter.distance3 <= 15 && check3) {
				check3 = false;
				ene3.GetComponent<charterscript2> ().enabled = false;
				ene3.GetComponent<charterstop> ().enabled = true;
				
				ene3.GetComponent<Animation>().CrossFade("run");


			}
			if (distanceMeter.distance4 <= 15 && check4) {
				check4 = false;
				ene4.GetComponent<charterscript2> ().enabled = false;
				ene4.GetComponent<charterstop> ().enabled = true;
				
				ene4.GetComponent<Animation>().CrossFade("run");


			}
			if (distanceMeter.distance5 <= 15 && check5) {
				check5 = false;
				ene5.GetComponent<charterscript2> ().enabled = false;
				ene5.GetComponent<charterstop> ().enabled = true;
				
				ene5.GetComponent<Animation>().CrossFade("run");


			}
			if (distanceMeter.distance6 <= 15 && check6) {
				check6 = false;
				ene6.GetComponent<charterscript2> ().enabled = false;
				ene6.GetComponent<charterstop> ().enabled = true;
				
				ene6.GetComponent<Animation>().CrossFade("run");


			}
			if (distanceMeter.distance7 <= 15 && check7) {
				check7 = false;
				ene7.GetComponent<charterscript2> ().enabled = false;
				ene7.GetComponent<charterstop> ().enabled = true;
				
				ene7.GetComponent<Animation>().CrossFade("run");


			}
			if (distanceMeter.distance8 <= 15 && check8) {
				check8 = false;
				ene8.GetComponent<charterscript2> ().enabled = false;
				ene8.GetComponent<charterstop> ().enabled = true;
				
				ene8.GetComponent<Animation>().CrossFade("run");


			}
			if (distanceMeter.distance9 <= 15 && check9) {
				check9 = false;
				ene9.GetComponent<charterscript2> ().enabled = false;
				ene9.GetComponent<charterstop> ().enabled = true;
				
				ene9.GetComponent<Animation>().CrossFade("run");


			}
			if (distanceMeter.distance10 <= 15 && check10) {
				check10 = false;
				ene10.GetComponent<charterscript2> ().enabled = false;
				ene10.GetComponent<charterstop> ().enabled = true;
				
				ene10.GetComponent<Animation>().CrossFade("run");


			}

			// The 20-unit threshold sits above the 15-unit one, so an enemy between them keeps its
			// state: 14 gives run, 17 stays run, 21 gives walk, 18 stays walk until 15 is reached
			// again.
			if (distanceMeter.distance1 >= 20 && !check1) {
				check1 = true;
				ene1.GetComponent<charterscript2> ().enabled = true;
				ene1.GetComponent<charterstop> ().enabled = false;
				// The gun effect and AudioSource are only turned off here; nothing in this class
				// turns them back on when the enemy approaches.
				ene1.GetComponent<gunparticles> ().enabled=false;
				ene1.GetComponent<AudioSource>().enabled=false;
				
				ene1.GetComponent<Animation>().CrossFade("walk");
			}
			if (distanceMeter.distance2 >= 20 && !check2) {
				check2 = true;
				ene2.GetComponent<charterscript2> ().enabled = true;
				ene2.GetComponent<charterstop> ().enabled = false;
				ene2.GetComponent<gunparticles1> ().enabled=false;
				ene2.GetComponent<AudioSource>().enabled=false;
				
				ene2.GetComponent<Animation>().CrossFade("walk");
			}
			if (distanceMeter.distance3 >= 20 && !check3) {
				check3 = true;
				ene3.GetComponent<charterscript2> ().enabled = true;
				ene3.GetComponent<charterstop> ().enabled = false;
				ene3.GetComponent<gunparticles2> ().enabled=false;
				ene3.GetComponent<AudioSource>().enabled=false;
				
				ene3.GetComponent<Animation>().CrossFade("walk");
			}
			if (distanceMeter.distance4 >= 20 && !check4) {
				check4 = true;
				ene4.GetComponent<charterscript2> ().enabled = true;
				ene4.GetComponent<charterstop> ().enabled = false;
				ene4.GetComponent<gunparticles3> ().enabled=false;
				ene4.GetComponent<AudioSource>().enabled=false;
				
				ene4.GetComponent<Animation>().CrossFade("walk");
			}
			if (distanceMeter.distance5 >= 20 && !check5) {
				check5 = true;
				ene5.GetComponent<charterscript2> ().enabled = true;
				ene5.GetComponent<charterstop> ().enabled = false;
				ene5.GetComponent<gunparticles4> ().enabled=false;
				ene5.GetComponent<AudioSource>().enabled=false;
				
				ene5.GetComponent<Animation>().CrossFade("walk");
			}
			if (distanceMeter.distance6 >= 20 && !check6) {
				check6 = true;
				ene6.GetComponent<charterscript2> ().enabled = true;
				ene6.GetComponent<charterstop> ().enabled = false;
				ene6.GetComponent<gunparticles5> ().enabled=false;
				ene6.GetComponent<AudioSource>().enabled=false;
				
				ene6.GetComponent<Animation>().CrossFade("walk");
			}
			if (distanceMeter.distance7 >= 20 && !check7) {
				check7 = true;
				ene7.GetComponent<charterscript2> ().enabled = true;
				ene7.GetComponent<charterstop> ().enabled = false;
				ene7.GetComponent<gunparticles6> ().enabled=false;
				ene7.GetComponent<AudioSource>().enabled=false;
				
				ene7.GetComponent<Animation>().CrossFade("walk");
			}
			if (distanceMeter.distance8 >= 20 && !check8) {
				check8 = true;
				ene8.GetComponent<charterscript2> ().enabled = true;
				ene8.GetComponent<charterstop> ().enabled = false;
				ene8.GetComponent<gunparticles7> ().enabled=false;
				ene8.GetComponent<AudioSource>().enabled=false;
				
				ene8.GetComponent<Animation>().CrossFade("walk");
			}
			if (distanceMeter.distance9 >= 20 && !check9) {
				check9 = true;
				ene9.GetComponent<charterscript2> ().enabled = true;
				ene9.GetComponent<charterstop> ().enabled = false;
				ene9.GetComponent<gunparticles8> ().enabled=false;
				ene9.GetComponent<AudioSource>().enabled=false;
				
				ene9.GetComponent<Animation>().CrossFade("walk");
			}
			if (distanceMeter.distance10 >= 20 && !check10) {
				check10 = true;
				ene10.GetComponent<charterscript2> ().enabled = true;
				ene10.GetComponent<charterstop> ().enabled = false;
				ene10.GetComponent<gunparticles9> ().enabled=false;
				ene10.GetComponent<AudioSource>().enabled=false;
				
				ene10.GetComponent<Animation>().CrossFade("walk");
			}
			
		}

	}
	void OnTriggerExit(Collider col)
	{
		if (col.tag == "dd") {	
		}

		
	}
	
	/// <summary>
	/// Both scene triggers hide the trigger object, which keeps them from firing again, then swap
	/// which enemies are active: ene1 and ene7 on, ene3 to ene6 off.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		if (col.tag == "indi") {	
			col.gameObject.SetActive(false);
			
			transform.GetComponent<RadarSystem>().enabled=false;
			ene1.SetActive(true);
			ene7.SetActive(true);
			ene3.SetActive(false);
			ene4.SetActive(false);
			ene5.SetActive(false);
			ene6.SetActive(false);



			// GetChild(1) is the second child, so the player needs at least two children with a
			// SkinnedMeshRenderer on the second; disabling it hides that child's mesh.
			transform.GetChild(1).GetComponent<SkinnedMeshRenderer>().enabled=false;
			// SendMessageUpwards calls SetTar2 on components of the main camera object and its
			// parents, and by default logs an error if no receiver exists.
			GameObject.FindWithTag("MainCamera").SendMessageUpwards("SetTar2");
			StartCoroutine("level1Video2");
		}

		// Identical to the "indi" branch except that it plays level2Video.
		if (col.tag == "indi2") {	
			col.gameObject.SetActive(false);
			
			transform.GetComponent<RadarSystem>().enabled=false;
			ene1.SetActive(true);
			ene7.SetActive(true);
			ene3.SetActive(false);
			ene4.SetActive(false);
			ene5.SetActive(false);
			ene6.SetActive(false);

			transform.GetChild(1).GetComponent<SkinnedMeshRenderer>().enabled=false;
			GameObject.FindWithTag("MainCamera").SendMessageUpwards("SetTar2");
			StartCoroutine("level2Video");
		}




		// The case is hidden so it counts once, and levelComplete shows the success dialog a
		// second later.
		if (col.tag == "bcase")
		{
			col.gameObject.SetActive(false);
			StartCoroutine("levelComplete");
		}
	}
	
	void OnControllerColliderHit(ControllerColliderHit hit) {

		if (hit.collider.tag == "dd") {	
		}
		
	}
	/// <summary>
	/// Alternates ene1's "sittalk" and ene2's "sittalking" clips, each returning to "idle" and
	/// separated by 0.2 s; the waits add up to 42.3 s. WaitForSeconds runs on scaled time, so
	/// setting Time.timeScale to 0 freezes the scene midway.
	/// </summary>
	IEnumerator level1Video2()
	{
		yield return new WaitForSeconds (0.3f);
		ene1.GetComponent<Animation>().CrossFade("sittalk");
		yield return new WaitForSeconds (7);
		ene1.GetComponent<Animation>().CrossFade("idle");
		
		yield return new WaitForSeconds (0.2f);
		ene2.GetComponent<Animation>().CrossFade("sittalking");
		yield return new WaitForSeconds (5);
		ene2.GetComponent<Animation>().CrossFade("idle");
		
		yield return new WaitForSeconds (0.2f);
		ene1.GetComponent<Animation>().CrossFade("sittalk");
		yield return new WaitForSeconds (7);
		ene1.GetComponent<Animation>().CrossFade("idle");
		
		yield return new WaitForSeconds (0.2f);

		ene2.GetComponent<Animation>().CrossFade("sittalking");
		yield return new WaitForSeconds (8);
		ene2.GetComponent<Animation>().CrossFade("idle");
		
		yield return new WaitForSeconds (0.2f);
		ene1.GetComponent<Animation>().CrossFade("sittalk");
		yield return new WaitForSeconds (6);
		ene1.GetComponent<Animation>().CrossFade("idle");
		
		yield return new WaitForSeconds (0.2f);
		ene2.GetComponent<Animation>().CrossFade("sittalking");
		yield return new WaitForSeconds (8);
		ene2.GetComponent<Animation>().CrossFade("idle");
	}
	
	/// <summary>
	/// Same sequence with different talk lengths, 7, 7, 7, 8, 6.5 and 8 s, for 44.8 s in total.
	/// </summary>
	IEnumerator level2Video()
	{
		yield return new WaitForSeconds (0.3f);
		ene1.GetComponent<Animation>().CrossFade("sittalk");
		yield return new WaitForSeconds (7);
		ene1.GetComponent<Animation>().CrossFade("idle");
		
		yield return new WaitForSeconds (0.2f);
		ene2.GetComponent<Animation>().CrossFade("sittalking");
		yield return new WaitForSeconds (7);
		ene2.GetComponent<Animation>().CrossFade("idle");
		
		yield return new WaitForSeconds (0.2f);
		ene1.GetComponent<Animation>().CrossFade("sittalk");
		yield return new WaitForSeconds (7);
		ene1.GetComponent<Animation>().CrossFade("idle");
		
		yield return new WaitForSeconds (0.2f);
		ene2.GetComponent<Animation>().CrossFade("sittalking");
		yield return new WaitForSeconds (8);
		ene2.GetComponent<Animation>().CrossFade("idle");
		
		yield return new WaitForSeconds (0.2f);
		ene1.GetComponent<Animation>().CrossFade("sittalk");
		yield return new WaitForSeconds (6.5f);
		ene1.GetComponent<Animation>().CrossFade("idle");
		
		yield return new WaitForSeconds (0.2f);
		ene2.GetComponent<Animation>().CrossFade("sittalking");
		yield return new WaitForSeconds (8);
		ene2.GetComponent<Animation>().CrossFade("idle");
	}


	

	/// <summary>
	/// The one-second wait uses scaled time, so it only completes while Time.timeScale is above
	/// zero; the dialog is found through the camera tagged MainCamera.
	/// </summary>
	IEnumerator levelComplete()
	{
		yield return new WaitForSeconds(1);
		GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Success();

	}
}
