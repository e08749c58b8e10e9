/*
 * Moves the object it is attached to so that it trails a target Transform: a set distance behind
 * and a set height above, turning with the target's yaw. LateUpdate eases the yaw and height each
 * frame, while the distance applies at once. The setter methods point target at one of the preset
 * Transform fields and mostly rewrite distance and height. Each change takes effect on the next
 * LateUpdate.
 */
using UnityEngine;
using System;

[Serializable]
public partial class SmoothFollow : MonoBehaviour
{
	public float distance;
	public float height;
	/// <summary>
	/// Lerp rates per second; higher values close the gap to the wanted height or yaw faster.
	/// </summary>
	public float heightDamping;
	public float rotationDamping;
	public Transform target;
	public Transform target2;
	public Transform target3;
	public Transform target4;
	public Transform targetgreen;
	public Transform targetbumble;
	public Transform targetwhite;
	public Transform Fight;
	public Transform LevelComp;

	public SmoothFollow()
	{
		distance = 10f;
		height = 5f;
		heightDamping = 2f;
		rotationDamping = 3f;
	}
	
	public virtual void ChangeTarget()
	{
		// Unlike SetTar, this leaves distance and height unchanged.
		target = target2;
		print("Target has changed");
	}
	
	public virtual void ChangeTarget2()
	{
	}
	
	//
	// Function: Start
	// Description: This function is called on the frame when a script is enabled just before any of the Update methods is called the first time.
	//
	public virtual void Start()
	{
	}
	
	public virtual void SetTargets(Transform obj)
	{
		target = obj;
	}
	
	public virtual void SetTar()
	{
		target = target2;
		Debug.Log("Changed ");
		distance = 4;
		height = 1;
	}
	
	public virtual void SetTar6()
	{
		target = target4;
		Debug.Log("Changed ");
		distance = 3.1f;
		height = 1.18f;
	}
	
	public virtual void hit(Transform hittarget)
	{
		// Places the view 1 unit behind and 10 units above hittarget, looking steeply down at it.
		target = hittarget;
		distance = 1;
		height = 10;
	}
	
	public virtual void SetTar2()
	{
		target = target3;
		distance = 3.1f;
		height = 1.18f;
	}
	
	public virtual void SetTar3()
	{
		target = targetgreen;
		Debug.Log("Changed ");
		distance = 9.28f;
		height = 4.72f;
	}
	
	public virtual void SetTar4()
	{
		target = targetbumble;
		Debug.Log("Changed ");
		distance = 9.28f;
		height = 4.72f;
	}
	
	public virtual void SetTar5()
	{
		target = targetwhite;
		Debug.Log("Changed ");
		distance = 9.28f;
		height = 4.72f;
	}
	
	public virtual void Fighting()
	{
		target = Fight;
		Debug.Log("Changed ");
		distance = 1.13f;
		height = 0.61f;
	}
	
	public virtual void Lc()
	{
		target = LevelComp;
		Debug.Log("Changed ");
		distance = 1.13f;
		height = 0.61f;
	}
	
	//
	// Function: LateUpdate
	// Description: LateUpdate is called every frame, if the Behaviour is enabled.
	// It is called after all Update functions have been called.
	//
	public virtual void LateUpdate()
	{
		// With no target assigned, the object stays where it is.
		if(!target) return;
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y; 
		// LerpAngle takes the short way around 360 degrees. For example, rotationDamping 3 at 60
		// fps covers 5% of the remaining yaw gap per frame.
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime); 
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		Quaternion currentRotation = Quaternion.Euler(0f, currentRotationAngle, 0f);
		// Distance is applied instantly and horizontally, behind the target along the eased yaw;
		// only yaw and height are smoothed.
		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * distance; 
		Vector3 position = transform.position;
		// Replaces the y left over from the target's position with the eased height.
		position.y = currentHeight;
		transform.position = position;
		transform.LookAt(target);
	}

	public virtual void Main()
	{
		
	}
}
