using UnityEngine;
using System;

[Serializable]
public partial class ParticleSetting : MonoBehaviour
{
	public float LightIntensityMult;
	public float LifeTime;
	private float startTime;
	public Vector3 PositionOffset;
	public bool RandomRotation;
	public GameObject SpawnEnd;

	public ParticleSetting()
	{
		// Negative, so an attached light dims by 0.5 intensity per second.
		LightIntensityMult = -0.5f;
		LifeTime = 1;
	}
	
	//
	// Function: Start
	// Description: This function is called on the frame when a script is enabled just before any of the Update methods is called the first time.
	//
	public virtual void Start()
	{
		startTime = Time.time;
		gameObject.transform.position = gameObject.transform.position + PositionOffset;
		if(RandomRotation)
		{
			Quaternion rotation = gameObject.transform.rotation;
			// Each component is taken from a separate random rotation.
			rotation.x = UnityEngine.Random.rotation.x;
			gameObject.transform.rotation = rotation;
			rotation = gameObject.transform.rotation;
			rotation.y = UnityEngine.Random.rotation.y;
			gameObject.transform.rotation = rotation;
			rotation = gameObject.transform.rotation;
			rotation.z = UnityEngine.Random.rotation.z;
			gameObject.transform.rotation = rotation;
		}
	}
	
	//
	// Function: Update
	// Description: This function is called every frame, if the MonoBehaviour is enabled.
	//
	public virtual void Update()
	{
		// The object lives LifeTime seconds after Start. On expiry the follow-up effect spawns at
		// its current pose.
		if(Time.time > startTime + LifeTime)
		{
			if(SpawnEnd)
			{
				Instantiate(SpawnEnd, transform.position, transform.rotation);
			}
			// Destroy takes effect at frame end, so the light update below still runs this frame.
			Destroy(gameObject);
		}
		if(GetComponent<Light>())
		{
			GetComponent<Light>().intensity = GetComponent<Light>().intensity + LightIntensityMult * Time.deltaTime;
		}
	}

	public virtual void Main()
	{
		
	}
}
