/*
 * Drives the player's side of a level: health lost to chunks objects, death and the failure
 * dialog, a draining bar, enemies closing in, the cutscene trigger and statics reset at level
 * start. Each test loads a level through Level, wires extra components or fields by hand, advances
 * Host with Frame or Run, and checks scene objects, statics, sounds and Time.timeScale. The scene
 * and statics outlive a test, so each one sets up its state with a fresh Level.Load, and the order
 * of steps inside a test matters.
 */
using UnityEngine;
using Xunit;

public class PlayerTests {

	/// <summary>
	/// Each call adds another object named and tagged chunks at the origin; the tests below rely on
	/// its presence to hurt the player.
	/// </summary>
	static GameObject Chunks () {
		return Scene.Object("chunks", "chunks", Vector3.zero);
	}

	[Fact]
	public void HealthBarNarrowsUnderFireAndThePlayerDiesInASniperLevel () {
		Level.Load(3);
		Level.player.AddComponent<TimeController>();
		Transform healthBar = ((bar)Object.FindObjectOfType(typeof(bar))).transform;
		// Cleared so that the sound counts at the end cover only this test.
		Host.sounds.Clear();
		Host.Frame();
		GameObject fire = Chunks();
		Host.Frame();
		Assert.Equal(0.997f, healthBar.localScale.x, 4);
		Assert.True(Level.Health.bloodscreen.activeSelf);
		Object.Destroy(fire);
		Host.Run(0.1f);
		Assert.False(Level.Health.bloodscreen.activeSelf);

		// At 0.004 the bar is nearly empty, so one more chunks object runs it out within 0.1 s.
		healthBar.localScale = new Vector3(0.004f, 1, 1);
		Chunks();
		Host.Run(0.1f);
		Assert.True(bar.barstop);
		Assert.False(healthBar.gameObject.activeSelf);
		Host.Run(0.25f);
		Assert.Equal("death", Host.sounds[Host.sounds.Count - 1].clip.name);
		Assert.Equal(Level.camera.GetComponent<SmoothFollow>().target3, Level.camera.GetComponent<SmoothFollow>().target);
		Host.Run(1.4f);
		// The failure dialog appears 1.75 s after the second chunks object (0.1 + 0.25 + 1.4), and
		// the game is paused at timeScale 0.
		Assert.True(Level.Failed);
		Assert.Equal(0, Time.timeScale);
		Assert.Single(Host.sounds, sound => sound.clip.name == "death");
		Assert.Equal(2, Host.sounds.FindAll(sound => sound.clip.name == "reaction").Count);
	}

	/// <summary>
	/// Loads a level, adds TimeController for a sniper level, nearly empties the bar after the
	/// first frame and runs 2 s, long enough for the failure seen above.
	/// </summary>
	static void RunOutTheBar (int level, bool sniper) {
		Level.Load(level);
		if(sniper)
			Level.player.AddComponent<TimeController>();
		Host.Frame();
		((bar)Object.FindObjectOfType(typeof(bar))).transform.localScale = new Vector3(0.004f, 1, 1);
		Chunks();
		Host.Run(2);
	}

	[Fact]
	public void ALevelWithoutTimeControllerAfterASniperLevelHasNoSniperFailure () {
		// The first run leaves a failed sniper level behind; level 9 without TimeController must
		// not inherit its failure, death sound or paused timeScale.
		RunOutTheBar(3, true);
		Assert.True(Level.Failed);
		Host.sounds.Clear();
		RunOutTheBar(9, false);
		Assert.False(Level.Failed);
		Assert.DoesNotContain(Host.sounds, sound => sound.clip.name == "death");
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void DrainingBarFailsTheLevelAtZero () {
		Level.Load(5);
		GameObject drain = Scene.Object("bar2", "Untagged", Vector3.zero);
		drain.transform.localScale = new Vector3(0.25f, 1, 1);
		drain.AddComponent<bar2>().healthDecriment = 0.1f;
		Host.Frame();
		// The flag is raised only after a first frame, so the check covers exactly one draining
		// frame: 0.25 − 0.1 = 0.15.
		bar2.playerHealth = true;
		Host.Frame();
		Assert.Equal(0.15f, drain.transform.localScale.x, 4);
		Host.Run(0.2f);
		Assert.True(Level.Failed);
		Assert.Equal(0, Time.timeScale);
	}

	/// <summary>
	/// Makes a shooting scene with the enemy wired into the player's scripts and a distance meter,
	/// sets the enemy's speed and gives it a gun that spawns chunks at its own position.
	/// </summary>
	static void Approach (int level, float speed) {
		Level.Load(level);
		Level.player.GetComponent<playerControll>().isShootingScene = true;
		Level.player.GetComponent<playerControll>().ene1 = Level.enemy;
		Level.player.AddComponent<distanceMeter>().ene1 = Level.enemy;
		Level.enemy.GetComponent<charterscript2>().speed = speed;
		gunparticles gun = Level.enemy.AddComponent<gunparticles>();
		gun.chunks = Host.Prefab("chunks");
		gun.position = Level.enemy;
	}

	[Fact]
	public void EnemiesFaceThePlayerStopWithin15AndWalkAgainAt20 () {
		// The enemy starts 40 ahead; at speed 10 it covers about 26 in 2.6 s and ends near 14
		// away, inside the 15 at which it must stop.
		Approach(5, 10);
		Host.Frame();
		Assert.Equal(180, Level.enemy.transform.eulerAngles.y, 1);
		Host.Run(2.6f);
		Assert.False(Level.enemy.GetComponent<charterscript2>().enabled);
		Assert.True(Level.enemy.GetComponent<charterstop>().enabled);
		Assert.True(Level.enemy.GetComponent<Animation>().IsPlaying("run"));

		// Moving the player back 10 leaves about 24 between them, past 20, so the enemy walks
		// again and its gun and audio go quiet.
		Level.player.transform.position = new Vector3(0, 0, -10);
		Host.Run(0.05f);
		Assert.True(Level.enemy.GetComponent<charterscript2>().enabled);
		Assert.False(Level.enemy.GetComponent<charterstop>().enabled);
		Assert.False(Level.enemy.GetComponent<gunparticles>().enabled);
		Assert.False(Level.enemy.GetComponent<AudioSource>().enabled);
		Assert.True(Level.enemy.GetComponent<Animation>().IsPlaying("walk"));
	}

	[Fact]
	public void Level6Enemy1KeepsWalkingWhenClose () {
		Approach(6, 10);
		Host.Run(2.6f);
		Assert.True(Level.enemy.GetComponent<charterscript2>().enabled);
		Assert.False(Level.enemy.GetComponent<charterstop>().enabled);
		Assert.True(Level.enemy.GetComponent<Animation>().IsPlaying("run"));
	}

	[Fact]
	public void CutsceneTriggerPlaysTheTalkAndTheBriefcaseCompletes () {
		Level.Load(5);
		Level.player.AddComponent<RadarSystem>();
		// ene3 to ene6 share one object, and ene7 starts inactive so that its activation shows.
		playerControll control = Level.player.GetComponent<playerControll>();
		control.ene1 = Level.enemy;
		control.ene2 = Scene.Object("ene2", "Untagged", Vector3.zero);
		control.ene2.AddComponent<Animation>();
		control.ene3 = Scene.Object("ene3", "Untagged", Vector3.zero);
		control.ene4 = control.ene5 = control.ene6 = control.ene3;
		control.ene7 = Scene.Object("ene7", "Untagged", Vector3.zero);
		control.ene7.SetActive(false);
		GameObject indi = Level.Target("indi", new Vector3(0, 0, 5));
		indi.GetComponent<Collider>().isTrigger = true;
		Host.Frame();
		// Stepping onto the indi trigger at z 5 starts the cutscene on the next frame.
		Level.player.transform.position = new Vector3(0, 0, 5);
		Host.Frame();
		Assert.False(indi.activeSelf);
		Assert.False(Level.player.GetComponent<RadarSystem>().enabled);
		Assert.True(control.ene7.activeSelf);
		Assert.False(control.ene3.activeSelf);
		Assert.False(Level.player.transform.GetChild(1).GetComponent<SkinnedMeshRenderer>().enabled);
		Assert.Equal(Level.camera.GetComponent<SmoothFollow>().target3, Level.camera.GetComponent<SmoothFollow>().target);
		Host.Run(0.4f);
		Assert.True(Level.enemy.GetComponent<Animation>().IsPlaying("sittalk"));
		// The enemy is idle 7.6 s after the trigger.
		Host.Run(7.2f);
		Assert.True(Level.enemy.GetComponent<Animation>().IsPlaying("idle"));
		Assert.True(control.ene2.GetComponent<Animation>().IsPlaying("sittalking"));

		GameObject briefcase = Level.Target("bcase", new Vector3(0, 0, 8));
		briefcase.GetComponent<Collider>().isTrigger = true;
		Level.player.transform.position = new Vector3(0, 0, 8);
		Host.Frame();
		Assert.False(briefcase.activeSelf);
		Host.Run(1);
		Assert.True(Level.Succeeded);
	}

	[Fact]
	public void LevelStartResetsStaticsAndSetsTheWalkersSpeed () {
		// Non-default values set before the load show that the load and attack's Awake reset them.
		playerhealth.Enemycounter = 5;
		attack.lvl1check = false;
		Level.Load(4);
		Level.player.AddComponent<attack>();
		Assert.Equal(0, playerhealth.Enemycounter);
		Assert.True(attack.lvl1check);
		// A walker 20 along x must, after 1 s, have speed 10 and reach z 10.
		GameObject walker = Scene.Object("walker", "Untagged", new Vector3(20, 0, 0));
		walker.AddComponent<CharterScript>();
		Host.Run(1);
		Assert.Equal(10, CharterScript.speed);
		Assert.Equal(10, walker.transform.position.z, 0);
	}
}
