/*
 * Tracks ammo and kill count and ends the level with a success or failure dialog. Start resets the
 * shared static counters, including the ten Hit_Body enemy counts, and sets CharterScript.speed
 * for levels 3 and 4. Each frame, Update starts a reload when the magazine is empty and refreshes
 * the ammo and kill texts. It starts lvlfailed once bar.barstop is set, and lvlcomplete when
 * Enemycounter reaches the loaded level's target. Both end coroutines pause the game with
 * Time.timeScale = 0 and set barstop.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class playerhealth : MonoBehaviour {
	/// <summary>
	/// Static kill count that Update compares with each level's target; Start resets it to 0.
	/// </summary>
	public static int Enemycounter;
	public static float timehealth = 0;
	/// <summary>
	/// Set when failure handling begins, so lvlfailed is started only once while bar.barstop stays
	/// true.
	/// </summary>
	public static bool barstop;
	public TextMesh tm_enemy ;
	public TextMesh bulletfinish;
	public GameObject bloodscreen;
	public GameObject maincamera;
	public GameObject enemy1;
	public GameObject enemy2;
	public GameObject enemy3;
	public GameObject enemy4;
	public GameObject enemy5;
	public GameObject enemy6;
	public GameObject enemy7;
	public GameObject enemy8;
	public GameObject enemy9;
	public GameObject enemy10;
	public GameObject sniper;
	public static int bulletcounter ;
	public static bool checking;
	public static bool complete;
	public AudioClip deathsound;
	public TextMesh bullet ;
	/// <summary>
	/// Static round count shown in the bullet text; Start fills it from BulletMagnizine, while both
	/// reload coroutines set it to 10.
	/// </summary>
	public static  int Magzine;
	public int BulletMagnizine;
	// Use this for initialization
	void Start () {
		complete=false;
checking=false;
		Magzine=BulletMagnizine;

		bulletcounter =0;
		timehealth = 0f;
		Enemycounter = 0;
		barstop = false;
		// Static values outlive a scene reload, so the per-enemy counts are cleared here for each
		// new run.
		Hit_Body.enemycount1=0;
		Hit_Body.enemycount2=0;
		Hit_Body.enemycount3=0;
		Hit_Body.enemycount4=0;
		Hit_Body.enemycount5=0;
		Hit_Body.enemycount6=0;
		Hit_Body.enemycount7=0;
		Hit_Body.enemycount8=0;
		Hit_Body.enemycount9=0;
		Hit_Body.enemycount10=0;
		// loadedLevel is the scene's build index; levels 3 and 4 get their own
		// CharterScript.speed.
		if(Application.loadedLevel==3)
		{
			CharterScript.speed=2;
		}
		if(Application.loadedLevel==4)
		{
			CharterScript.speed=10;
		}

		
	}
	
	// Update is called once per frame
	void Update () {
		// The zoom state picks the reload path: Reload when not zoomed, Reload2 when zoomed.
		if(Magzine<=0 && !checking && !Gun.Zooming)
		{

            StartCoroutine("Reload");
		}
		if(Magzine<=0 && !checking && Gun.Zooming)
		{
			StartCoroutine("Reload2");
		}
		bullet.text = Magzine.ToString();
	tm_enemy.text = Enemycounter.ToString();
	timehealth += CharterScript.timeSpawn;
		if(bar.barstop && !barstop)
		{	
			barstop = true;
			StartCoroutine("lvlfailed");

		}
		// Kill targets by level index: 3→1, 4→2, 5→3, 6→1, 7→3, 8→8, 9→7, 10→3, 11→4, 12→5. On
		// reaching the target, the kill text is set to the target itself, so level 8 at
		// Enemycounter 9 shows "8".
		if(Application.loadedLevel ==3)
		{
			if(Enemycounter>=1 )
			{

				complete=true;
				tm_enemy.text = "1";
				StartCoroutine("lvlcomplete");
			}

		}
		if(Application.loadedLevel==4)
		{
			if(Enemycounter>=2 )
			{

				complete=true;
				StartCoroutine("lvlcomplete");

				tm_enemy.text = "2";
			}

		}
		if(Application.loadedLevel==5){
			
			if(Enemycounter>=3 )
			{
				complete=true;
				tm_enemy.text = "3";
				StartCoroutine("lvlcomplete");
			}
			
		}
if(Application.loadedLevel == 6)
{
           
			if(Enemycounter>= 1)
			{
                complete = true;
                tm_enemy.text = "1";
                
                StartCoroutine("lvlcomplete");
                
			}
}
if(Application.loadedLevel==7){
            
            if(Enemycounter>=3 )
            {
                complete=true;
                tm_enemy.text = "3";

                
                StartCoroutine("lvlcomplete");
                
            }
            
        }
		if(Application.loadedLevel==8){
            
            if(Enemycounter>=8 )
            {
                complete=true;
                tm_enemy.text = "8";
                
                
                StartCoroutine("lvlcomplete");
                
            }
            
        }
		         
        if(Application.loadedLevel==9){
            
            if(Enemycounter>=7 )
            {
                complete=true;
       
       
       
                tm_enemy.text = "7";
                StartCoroutine("lvlcomplete");
            }
            
        }
        if(Application.loadedLevel==10){
            
            if(Enemycounter>=3 )
            {
                complete=true;
                tm_enemy.text = "3";

                
                StartCoroutine("lvlcomplete");
                
            }
            
        }
        
        if(Application.loadedLevel==11){
            
            if(Enemycounter>=4 )
            {
                complete=true;
                
                
                
                
                tm_enemy.text = "4";
                StartCoroutine("lvlcomplete");
            }
            
        }
        
        if(Application.loadedLevel == 12)
        {
            if(Enemycounter >=5)
            {
                complete = true;

                tm_enemy.text = "5";
                StartCoroutine("lvlcomplete");

            }

        }
	}
	/// <summary>
	/// Runs only when TimeController.isSniper is set: death sound, then SetTar2, then the HUD is
	/// hidden, then the failure dialog, then a pause, about 1.7 s after the start (0.1 + 0.2 + 1.2
	/// + 0.2).
	/// </summary>
	IEnumerator lvlfailed()
	{

		yield return new WaitForSeconds(0.1f);

		if(TimeController.isSniper)
		{
			yield return new WaitForSeconds(0.2f);
			gameObject.GetComponent<AudioSource>().clip = deathsound;
			gameObject.GetComponent<AudioSource>().PlayOneShot (deathsound); 

			// SendMessageUpwards calls SetTar2 on the camera object and its parents.
			maincamera.SendMessageUpwards("SetTar2");
		
			yield return new WaitForSeconds(1.2f);
			bullet.gameObject.SetActive(false);
			bloodscreen.SetActive(false);
			
			yield return new WaitForSeconds(0.200f);
			
			maincamera.GetComponent<GameDialogs>().Dia_Failed();
			
			
			// Hides the sixth-index child of the object tagged "ui", so this depends on that
			// hierarchy's child order.
			GameObject.FindWithTag("ui").transform.GetChild(6).gameObject.SetActive(false);
			
			// Set after all waits, because WaitForSeconds uses scaled time and would not finish
			// once timeScale is 0.
			Time.timeScale = 0;
			
			
			barstop = true;
			
			sniper.SetActive(false);
		}
	}
	/// <summary>
	/// Plays the "Bolt" animation on child 3 of child 0, then refills the magazine to 10 after 1.1
	/// s in total.
	/// </summary>
	IEnumerator Reload(){

		if(!Gun.Zooming)
		{

			yield return new WaitForSeconds(0.1f);
			gameObject.transform.GetChild(0).GetChild(3).GetComponent<Animation>().enabled = true;
			
			gameObject.transform.GetChild(0).GetChild(3).GetComponent<Animation>().CrossFade("Bolt");
			yield return new WaitForSeconds(1f);
			Magzine = 10;
		}
	}
	/// <summary>
	/// Leaves zoom, plays the same "Bolt" reload over 2.1 s, refills to 10, then turns zoom back
	/// on.
	/// </summary>
	IEnumerator Reload2(){
		
		yield return new WaitForSeconds(0.01f);
		Gun.Zooming = false;
		if(!Gun.Zooming)
		{
			
			yield return new WaitForSeconds(0.1f);
			gameObject.transform.GetChild(0).GetChild(3).GetComponent<Animation>().enabled = true;
			
			gameObject.transform.GetChild(0).GetChild(3).GetComponent<Animation>().CrossFade("Bolt");
			yield return new WaitForSeconds(2f);
			Magzine = 10;
			Gun.Zooming = true;
		}
	}
	IEnumerator lvlcomplete()
	{
		// Waits 4 s after the target is reached before hiding the HUD, showing the success dialog
		// and pausing.
		yield return new WaitForSeconds(4f);		
		bullet.gameObject.SetActive(false);
		bloodscreen.SetActive(false);
		print("complete");
		maincamera.GetComponent<GameDialogs>().Dia_Success();
		
		GameObject.FindWithTag("ui").transform.GetChild(6).gameObject.SetActive(false);
		
		Time.timeScale = 0;
		
		barstop = true;
		
	}
}
