using UnityEngine;
 
public class targetpod : MonoBehaviour {
	public static  int targetCounter = 1;
	public GameObject target1;
	public GameObject target2;
	public GameObject target3;
	public GameObject target4;
	// Use this for initialization
	void Start () {
		targetCounter=1;
	}
	
	// Update is called once per frame
	void Update () {
		// Only values 1 and 2 aim the pod; any other targetCounter leaves its rotation unchanged.
		if(targetCounter ==1)
		{
			transform.LookAt(target1.transform);
		}
		else if(targetCounter==2)
		{
			transform.LookAt(target2.transform);
		}



	}
}
