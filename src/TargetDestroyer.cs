using UnityEngine;

public class TargetDestroyer : MonoBehaviour {
	
	private Transform Target;
	private Transform tt;
	private bool b;
	private bool b2,b3,b4,b5;
	void Start () {
		// Throws in Start if no object is tagged Player, since the lookup result is dereferenced.
		Target = GameObject.FindGameObjectWithTag("Player").transform;
	}
	
	// Update is called once per frame
	void Update () {
		transform.LookAt(Target);
		// Each flag from b to b5 makes its marker, t1 to t5, get destroyed once, 0.02 s after
		// Hit_Body reports that enemy.
		if(Hit_Body.ene1 && !b)
		{
			
			
			tt =GameObject.FindGameObjectWithTag("t1").transform;
			
			
			Destroy(tt.gameObject,0.02f);
			b=true;
		}
		if(Hit_Body.ene2 && !b2)
		{
			
			
			tt =GameObject.FindGameObjectWithTag("t2").transform;
			
			
			Destroy(tt.gameObject,0.02f);
			b2=true;
		}
		if(Hit_Body.ene3 && !b3)
		{
			
			
			tt =GameObject.FindGameObjectWithTag("t3").transform;
			
			
			Destroy(tt.gameObject,0.02f);
			b3=true;
		}
		if(Hit_Body.ene4 && !b4)
		{
			
			
			tt =GameObject.FindGameObjectWithTag("t4").transform;
			
			
			Destroy(tt.gameObject,0.02f);
			b4=true;
		}
		if(Hit_Body.ene5 && !b5)
		{
			
			
			tt =GameObject.FindGameObjectWithTag("t5").transform;
			
			
			Destroy(tt.gameObject,0.02f);
			b5=true;
		}
		
	}
}
