using UnityEngine;

/// <summary>
/// Builds what a level's scene holds, from the game's own classes, as the engine loads it.
/// </summary>
public static class Scene {

	public static GameObject Object (string name, string tag, Vector3 position, GameObject parent = null) {
		GameObject go = new GameObject(name);
		go.tag = tag;
		go.transform.position = position;
		if (parent) {
			go.transform.SetParent(parent.transform);
		}
		return go;
	}

	/// <summary>
	/// The main camera with its follow script and the two dialogs, closed.
	/// </summary>
	public static GameObject Camera () {
		GameObject camera = Object("Main Camera", "MainCamera", new Vector3(0, 2, -5));
		camera.AddComponent<Camera>();
		camera.AddComponent<SmoothFollow>();
		GameDialogs dialogs = camera.AddComponent<GameDialogs>();
		dialogs.DialogFailed = Object("failed", "Untagged", Vector3.zero, camera);
		dialogs.DialogSuccess = Object("success", "Untagged", Vector3.zero, camera);
		dialogs.DialogFailed.SetActive(false);
		dialogs.DialogSuccess.SetActive(false);
		return camera;
	}

	/// <summary>
	/// The ui object: 36 children, the last with a child, as the level scripts index them, and the
	/// score.
	/// </summary>
	public static GameObject Ui () {
		GameObject ui = Object("ui", "ui", Vector3.zero);
		for (int i = 0; i < 36; i++) {
			Object("ui " + i, "Untagged", Vector3.zero, ui);
		}
		Object("ui 35 0", "Untagged", Vector3.zero, ui.transform.GetChild(35).gameObject);
		ui.AddComponent<ScoreCalculator>();
		return ui;
	}

	/// <summary>
	/// The player: playerhealth with its texts, the rifle (child 0, its bolt animation at child 3)
	/// with the Gun and its bullet, the mesh (child 1), playerControll and the health bar, facing
	/// forward.
	/// </summary>
	public static GameObject Player (GameObject camera) {
		GameObject player = Object("player", "Player", Vector3.zero);
		player.AddComponent<Collider>().transform.localScale = new Vector3(1, 2, 1);
		player.AddComponent<AudioSource>();
		GameObject rifle = Object("rifle", "Untagged", new Vector3(0, 1.5f, 0.5f), player);
		for (int i = 0; i < 4; i++) {
			Object("rifle " + i, "Untagged", rifle.transform.position, rifle);
		}
		rifle.transform.GetChild(3).gameObject.AddComponent<Animation>();
		Object("mesh", "Untagged", Vector3.zero, player).AddComponent<SkinnedMeshRenderer>();
		GameObject bullet = Host.Prefab("bullet");
		bullet.tag = "Bullet";
		bullet.AddComponent<AS_Bullet>();
		rifle.AddComponent<Gun>().Bullet = bullet;

		playerhealth health = player.AddComponent<playerhealth>();
		health.tm_enemy = Object("kills", "Untagged", Vector3.zero, camera).AddComponent<TextMesh>();
		health.bullet = Object("rounds", "Untagged", Vector3.zero, camera).AddComponent<TextMesh>();
		health.bloodscreen = Object("blood screen", "Untagged", Vector3.zero, camera);
		health.bloodscreen.SetActive(false);
		health.maincamera = camera;
		health.sniper = rifle;
		health.deathsound = new AudioClip("death");
		health.BulletMagnizine = 10;
		player.AddComponent<playerControll>();
		GameObject healthBar = Object("health bar", "Untagged", Vector3.zero, camera);
		healthBar.AddComponent<AudioSource>();
		bar lifeBar = healthBar.AddComponent<bar>();
		lifeBar.bloodscreen = health.bloodscreen;
		lifeBar.reactionsound = new AudioClip("reaction");

		SmoothFollow follow = camera.GetComponent<SmoothFollow>();
		follow.target = player.transform;
		follow.target3 = rifle.transform;
		return player;
	}

	/// <summary>
	/// An enemy whose body is its own collider (a box of 1 by 2 by 1 standing on its position), with
	/// its head zone on top; it walks, and faces its target.
	/// </summary>
	public static GameObject Enemy (string tag, Vector3 position) {
		GameObject enemy = Object(tag, tag, position + new Vector3(0, 1, 0));
		enemy.transform.localScale = new Vector3(1, 2, 1);
		enemy.AddComponent<Collider>();
		enemy.AddComponent<Animation>();
		enemy.AddComponent<AudioSource>();
		enemy.AddComponent<Status>();
		enemy.AddComponent<charterscript2>();
		enemy.AddComponent<Hit_Body>();
		enemy.AddComponent<LookAtTarget>();
		enemy.AddComponent<charterstop>().enabled = false;
		GameObject head = Object("head", tag.Replace("ene", "hit_head"), enemy.transform.position + new Vector3(0, 1.25f, 0), enemy);
		head.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
		head.AddComponent<Collider>();
		head.AddComponent<Hit_Head>();
		return enemy;
	}
}
