using UnityEngine;

public class TargetDestroyer : MonoBehaviour {
	
	private Transform player;
	private Transform marker;
	private bool destroyed1;
	private bool destroyed2,destroyed3,destroyed4,destroyed5;
	void Start () {
		// Throws in Start if no object is tagged Player, since the lookup result is dereferenced.
		player = GameObject.FindGameObjectWithTag("Player").transform;
	}
	
	// Update is called once per frame
	void Update () {
		transform.LookAt(player);
		// Each flag from destroyed1 to destroyed5 makes its marker, t1 to t5, get destroyed once,
		// 0.02 s after Hit_Body reports that enemy.
		if(Hit_Body.ene1 && !destroyed1)
		{
			
			
			marker =GameObject.FindGameObjectWithTag("t1").transform;
			
			
			Destroy(marker.gameObject,0.02f);
			destroyed1=true;
		}
		if(Hit_Body.ene2 && !destroyed2)
		{
			
			
			marker =GameObject.FindGameObjectWithTag("t2").transform;
			
			
			Destroy(marker.gameObject,0.02f);
			destroyed2=true;
		}
		if(Hit_Body.ene3 && !destroyed3)
		{
			
			
			marker =GameObject.FindGameObjectWithTag("t3").transform;
			
			
			Destroy(marker.gameObject,0.02f);
			destroyed3=true;
		}
		if(Hit_Body.ene4 && !destroyed4)
		{
			
			
			marker =GameObject.FindGameObjectWithTag("t4").transform;
			
			
			Destroy(marker.gameObject,0.02f);
			destroyed4=true;
		}
		if(Hit_Body.ene5 && !destroyed5)
		{
			
			
			marker =GameObject.FindGameObjectWithTag("t5").transform;
			
			
			Destroy(marker.gameObject,0.02f);
			destroyed5=true;
		}
		
	}
}
