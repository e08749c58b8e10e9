using System.Collections.Generic;		//for using list

using UnityEngine;

public class heliBigFanRotate : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		// 25 degrees per frame, not per second, so at 60 fps this is 1500 degrees per second.
		transform.Rotate(0, 25.0f, 0);
	}
	}
