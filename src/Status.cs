using UnityEngine;

/// <summary>
/// An enemy's health; the first time it reaches 0 the enemy dies and counts as a kill.
/// </summary>
public class Status : MonoBehaviour {
	public int hp = 100;
	bool dead;

	public void ApplyDamage (int damage, Vector3 force, int kind) {
		hp -= damage;
		if (hp <= 0 && !dead) {
			dead = true;
			GetComponent<Animation>().Play("death");
			playerhealth.Enemycounter++;
		}
	}
}
