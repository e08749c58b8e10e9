using System.Collections.Generic;		//for using list

using UnityEngine;

public class tyrerotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// 10 degrees per frame, not per second, so at 60 fps this is 600 degrees per second.
		transform.Rotate(10.0f, 0, 0);

	}
}
