using UnityEngine;
using Xunit;

// The stand-in's scene is one for the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A level as the game loads it: the main camera, the ui, the player and one enemy (ene1) 40 units
/// ahead, started by a first frame.
/// </summary>
static class Level {
	public static GameObject camera, ui, player, enemy;

	public static void Load (int level) {
		Application.LoadLevel(level);
		camera = Scene.Camera();
		ui = Scene.Ui();
		player = Scene.Player(camera);
		enemy = Scene.Enemy("ene1", new Vector3(0, 0, 40));
	}

	public static playerhealth Health { get { return player.GetComponent<playerhealth>(); } }

	public static Gun Gun { get { return player.transform.GetChild(0).GetComponent<Gun>(); } }

	public static bool Failed { get { return camera.GetComponent<GameDialogs>().DialogFailed.activeSelf; } }

	public static bool Succeeded { get { return camera.GetComponent<GameDialogs>().DialogSuccess.activeSelf; } }

	/// <summary>
	/// Aims the rifle at a point, presses fire and lets the bullet fly for 0.2 s.
	/// </summary>
	public static void Fire (Vector3 at) {
		Transform rifle = player.transform.GetChild(0);
		rifle.rotation = Quaternion.LookRotation(at - rifle.position);
		Gun.Fire();
		Host.Run(0.2f);
	}

	public static GameObject Target (string tag, Vector3 position) {
		GameObject target = Scene.Object(tag, tag, position);
		target.AddComponent<Collider>();
		return target;
	}
}
