/*
 * On Start, puts the object 8 units in front of the main camera: bottom-left for type 1,
 * bottom-right for type 2, otherwise unmoved.
 */
using UnityEngine;
using System;

[Serializable]
public partial class bord : MonoBehaviour
{
	public Camera cam;
	public int type;

	public bord()
	{
	}

	
	public virtual void Start()
	{
		cam = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
		if (type == 1)
		{
			transform.position = cam.ScreenToWorldPoint(new Vector3(0f, 0f, 8f));
		}
		else
		{
		    if (type == 2)
		    {
		        transform.position = cam.ScreenToWorldPoint(new Vector3(Screen.width, 0f, 8f));
		    }
		}
	}

	public virtual void Main()
	{
	}
}
