/*
 * Resets shared static level flags and playerhealth counters whenever its object awakes.
 */
using UnityEngine;

public class attack : MonoBehaviour {

	public GameObject enemy1;
	public GameObject enemy2;
	public GameObject enemy3;
	public GameObject enemy4;
	public GameObject enemy5;
	public GameObject enemy6;
	public GameObject enemy7;
	public GameObject enemy8;
	public static bool lvl1check =true; 
	public static bool lvl2check =true; 
	public GameObject btnCha;
	
	void Awake()
	{
		// Statics survive scene loads, so without this reset a reloaded level would inherit the
		// last run's flags and counts.
		lvl1check =true; 
		lvl2check =true; 
		playerhealth.Enemycounter=0;
		playerhealth.bulletcounter=0;
	}
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	
}
