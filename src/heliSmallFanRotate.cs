using System.Collections.Generic;		//for using list

using UnityEngine;

public class heliSmallFanRotate : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		// 30 degrees per frame, not per second, so at 60 fps this is 1800 degrees per second.
		transform.Rotate(30.0f,0, 0);
	}
}
