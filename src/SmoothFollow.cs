using UnityEngine;
using System;

[Serializable]
public partial class SmoothFollow : MonoBehaviour
{
	public float distance;
	public float height;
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
	
	public new virtual void ChangeTarget()
	{
		target = (Transform)target2;
		print("Target has changed");
	}
	
	public new virtual void ChangeTarget2()
	{
	}
	
	//
	// Function: Start
	// Description: This function is called on the frame when a script is enabled just before any of the Update methods is called the first time.
	//
	public virtual void Start()
	{
	}
	
	public new virtual void SetTargets(Transform obj)
	{
		target = (Transform)obj;
	}
	
	/// <summary>
	/// Each preset sets a target together with its own distance and height.
	/// </summary>
	public new virtual void SetTar()
	{
		target = (Transform)target2;
		Debug.Log((object)"Changed ");
		distance = 4;
		height = (float)1;
	}
	
	public new virtual void SetTar6()
	{
		target = (Transform)target4;
		Debug.Log((object)"Changed ");
		distance = 3.1f;
		height = 1.18f;
	}
	
	/// <summary>
	/// Distance 1 and height 10 put the camera almost directly above hittarget.
	/// </summary>
	public new virtual void hit(Transform hittarget)
	{
		target = (Transform)hittarget;
		distance = (float)1;
		height = 10;
	}
	
	public new virtual void SetTar2()
	{
		target = (Transform)target3;
		distance = 3.1f;
		height = 1.18f;
	}
	
	public new virtual void SetTar3()
	{
		target = (Transform)targetgreen;
		Debug.Log((object)"Changed ");
		distance = 9.28f;
		height = 4.72f;
	}
	
	public new virtual void SetTar4()
	{
		target = (Transform)targetbumble;
		Debug.Log((object)"Changed ");
		distance = 9.28f;
		height = 4.72f;
	}
	
	public new virtual void SetTar5()
	{
		target = (Transform)targetwhite;
		Debug.Log((object)"Changed ");
		distance = 9.28f;
		height = 4.72f;
	}
	
	public new virtual void Fighting()
	{
		target = (Transform)Fight;
		Debug.Log((object)"Changed ");
		distance = 1.13f;
		height = 0.61f;
	}
	
	public new virtual void Lc()
	{
		target = (Transform)LevelComp;
		Debug.Log((object)"Changed ");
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
		// There is nothing to follow when the target is unset or destroyed.
		if(!((bool)target)) return;
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y; 
		// Damping * deltaTime is the lerp fraction. With rotationDamping 3 at 60 fps, each frame
		// closes 5% of the gap.
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime); 
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		Quaternion currentRotation = Quaternion.Euler(0f, currentRotationAngle, 0f);
		transform.position = target.position;
		// Only yaw and height are smoothed. The horizontal position snaps to distance behind the
		// target every frame.
		transform.position -= currentRotation * Vector3.forward * distance; 
		float _tempPosition = currentHeight;
		Vector3 _tempPosition2 = transform.position;
		_tempPosition2.y = _tempPosition;
		transform.position = _tempPosition2;
		// This aims after the final position is set, so the camera looks at the target from where
		// it ends up.
		transform.LookAt(target);
	}

	public virtual void Main()
	{
		
	}
}
