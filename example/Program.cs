using System;
using UnityEngine;

/// <summary>
/// The start: loads level 3, builds its scene, fires at the enemy until it falls and prints what
/// the game shows.
/// </summary>
public static class Program {

	public static void Main () {
		Application.LoadLevel(3);
		GameObject camera = Scene.Camera();
		Scene.Ui();
		GameObject player = Scene.Player(camera);
		GameObject enemy = Scene.Enemy("ene1", new Vector3(0, 0, 40));
		Host.Frame();

		Gun gun = player.transform.GetChild(0).GetComponent<Gun>();
		playerhealth health = player.GetComponent<playerhealth>();
		Status status = enemy.GetComponent<Status>();
		for (int shot = 1; status.hp > 0; shot++) {
			gun.Fire();
			Host.Run(0.5f);
			Console.WriteLine("shot " + shot + ": rounds left " + health.bullet.text + ", enemy hp " + status.hp + ", kills " + health.tm_enemy.text);
		}
		Host.Run(5);
		GameDialogs dialogs = camera.GetComponent<GameDialogs>();
		Console.WriteLine("kills " + health.tm_enemy.text + ", rounds left " + health.bullet.text);
		Console.WriteLine(dialogs.DialogSuccess.activeInHierarchy ? "success dialog opened" : dialogs.DialogFailed.activeInHierarchy ? "failed dialog opened" : "no dialog opened");
	}
}
