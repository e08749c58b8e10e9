/*
 * Checks scene scripts outside the player and the rifle: the enemy gun's spawn rate, the follow
 * camera and its presets, target markers, vehicle crash rays, the police detector, rotating parts
 * and pods, particle effects, screen borders and control-point gizmos. Each test loads level 5 for
 * a fresh scene and adds the script under test to new objects, with fields set by hand. It then
 * steps Host and checks positions, angles or what was spawned.
 */
using UnityEngine;
using Xunit;

public class WorldTests {

	[Fact]
	public void EnemyGunSpawnsChunksEveryHalfSecond () {
		Level.Load(5);
		GameObject muzzle = Scene.Object("muzzle", "Untagged", new Vector3(1, 2, 3));
		// The first clone appears at the muzzle's z of 3, is still there after 0.4 s and has been
		// replaced by 0.55 s, so each spawn comes between the two.
		gunparticles gun = Level.enemy.AddComponent<gunparticles>();
		gun.chunks = Host.Prefab("chunks");
		gun.position = muzzle;
		Host.Frame();
		GameObject first = gun.clone;
		Assert.Equal(3, first.transform.position.z);
		Host.Run(0.4f);
		Assert.Same(first, gun.clone);
		Host.Run(0.15f);
		Assert.NotSame(first, gun.clone);
	}

	[Fact]
	public void CameraFollowsBehindAndAboveAndPresetsSwitch () {
		Level.Load(5);
		SmoothFollow follow = Level.camera.GetComponent<SmoothFollow>();
		// With the player at (10, 0, 10) facing +x, the camera must settle within a unit of (0, 5,
		// 10), which is 10 behind and 5 up, and share the player's yaw.
		Level.player.transform.position = new Vector3(10, 0, 10);
		Level.player.transform.eulerAngles = new Vector3(0, 90, 0);
		Host.Run(5);
		Assert.Equal(0, Vector3.Distance(new Vector3(0, 5, 10), Level.camera.transform.position), 1);
		Assert.Equal(90, Level.camera.transform.eulerAngles.y, 0);
		// hit follows the given transform at height 10; SetTar2 goes back to target3 at distance
		// 3.1.
		follow.hit(Level.enemy.transform);
		Assert.Equal(Level.enemy.transform, follow.target);
		Assert.Equal(10, follow.height);
		follow.SetTar2();
		Assert.Equal(follow.target3, follow.target);
		Assert.Equal(3.1f, follow.distance);
	}

	[Fact]
	public void MarkerOfAHitEnemyIsDestroyedOnce () {
		Level.Load(5);
		Level.ui.AddComponent<TargetDestroyer>();
		Level.ui.transform.position = new Vector3(10, 0, 0);
		GameObject marker = Scene.Object("t1", "t1", Vector3.zero);
		Host.Frame();
		Assert.True(marker);
		// Hitting the enemy destroys the t1 marker, and a destroyed object tests false.
		Level.Fire(Level.enemy.transform.position);
		Assert.False(marker);
		Assert.Equal(270, Level.ui.transform.eulerAngles.y, 2);
	}

	[Fact]
	public void VehicleCrashesIntoACrashColliderOnItsLeft () {
		Level.Load(5);
		GameObject heli = Scene.Object("heli", "Untagged", Vector3.zero);
		// The heli moves along +z at 5 with a crash collider 12 to its left. One frame destroys it
		// and spawns the wreck with the heli's velocity and some spin.
		heli.AddComponent<Rigidbody>().velocity = new Vector3(0, 0, 5);
		leftRaycast ray = heli.AddComponent<leftRaycast>();
		ray.heli = heli;
		ray.Effect = Host.Prefab("wreck");
		ray.Effect.tag = "wreck";
		ray.Effect.AddComponent<Rigidbody>();
		Level.Target("crash", new Vector3(-12, 0, 0));
		Host.Frame();
		Assert.False(heli);
		Rigidbody wreck = GameObject.FindWithTag("wreck").GetComponent<Rigidbody>();
		Assert.Equal(5, wreck.velocity.z);
		Assert.NotEqual(Vector3.zero, wreck.angularVelocity);
	}

	[Fact]
	public void VehicleIgnoresOtherCollidersAndCrashesBeyond13 () {
		Level.Load(5);
		GameObject heli = Scene.Object("heli", "Untagged", Vector3.zero);
		heli.AddComponent<rightRaycast>().heli = heli;
		// The wall is not a crash collider and one crash lies ahead, not to the side. The crash on
		// the right is 14 away, past 13, so the heli survives.
		Level.Target("wall", new Vector3(5, 0, 0));
		Level.Target("crash", new Vector3(0, 0, 5));
		Level.Target("crash", new Vector3(14, 0, 0));
		Host.Frame();
		Assert.True(heli);
	}

	[Fact]
	public void PoliceAheadStopsTheWalker () {
		Level.Load(5);
		GameObject walker = Scene.Object("walker", "Untagged", Vector3.zero);
		walker.AddComponent<charterscript2>();
		Scene.Object("detector", "Untagged", Vector3.zero, walker).AddComponent<policeCarDetector>();
		// The detector is a child of the walker; a police collider 9 ahead stops the walker in one
		// frame.
		Level.Target("police", new Vector3(0, 0, 9));
		Host.Frame();
		Assert.False(walker.GetComponent<charterscript2>().enabled);
	}

	[Fact]
	public void RotorsTurnAndPodsFaceTheirTarget () {
		Level.Load(5);
		Transform big = Scene.Object("big", "Untagged", Vector3.zero).AddComponent<heliBigFanRotate>().transform;
		Transform small = Scene.Object("small", "Untagged", Vector3.zero).AddComponent<heliSmallFanRotate>().transform;
		Transform tyre = Scene.Object("tyre", "Untagged", Vector3.zero).AddComponent<tyrerotate>().transform;
		slowrotate2 slow = Scene.Object("slow", "Untagged", Vector3.zero).AddComponent<slowrotate2>();
		slow.rotateSpeed = 30;
		targetpod pod = Scene.Object("pod", "Untagged", Vector3.zero).AddComponent<targetpod>();
		pod.target1 = Scene.Object("east", "Untagged", new Vector3(10, 0, 0));
		pod.target2 = Scene.Object("west", "Untagged", new Vector3(-10, 0, 0));
		Host.Frame();
		// The pod first faces target1 in the east, at yaw 90.
		Assert.Equal(25, big.eulerAngles.y, 2);
		Assert.Equal(30, small.eulerAngles.x, 2);
		Assert.Equal(10, tyre.eulerAngles.x, 2);
		Assert.Equal(90, pod.transform.eulerAngles.y, 2);
		// Setting the static counter to 2 turns the pod to target2 in the west, at yaw 270.
		targetpod.targetCounter = 2;
		Host.Run(1);
		Assert.Equal(30.5f, slow.transform.eulerAngles.y, 1);
		Assert.Equal(270, pod.transform.eulerAngles.y, 2);
	}

	[Fact]
	public void EffectMovesDimsAndEndsInItsFollowUp () {
		Level.Load(5);
		GameObject effect = Scene.Object("effect", "Untagged", new Vector3(0, 0, 0));
		effect.AddComponent<Light>();
		ParticleSetting setting = effect.AddComponent<ParticleSetting>();
		// The effect rises by the offset and is turned at random. Its light dims to about 0.745 by
		// 0.5 s, and by 1.1 s it is gone, leaving the follow-up at its raised height.
		setting.PositionOffset = new Vector3(0, 2, 0);
		setting.RandomRotation = true;
		setting.SpawnEnd = Host.Prefab("smoke");
		setting.SpawnEnd.tag = "smoke";
		Host.Frame();
		Assert.Equal(2, effect.transform.position.y);
		Assert.NotEqual(Quaternion.identity, effect.transform.rotation);
		Host.Run(0.5f);
		Assert.InRange(effect.GetComponent<Light>().intensity, 0.74f, 0.75f);
		Host.Run(0.6f);
		Assert.False(effect);
		Assert.Equal(2, GameObject.FindWithTag("smoke").transform.position.y);
	}

	[Fact]
	public void BordersSitInTheBottomCorners () {
		Level.Load(5);
		Level.camera.transform.position = Vector3.zero;
		// Borders of types 1 and 2 sit 8.21 to either side, 4.62 down and 8 in front of a camera
		// at the origin.
		bord left = Scene.Object("left", "Untagged", Vector3.zero).AddComponent<bord>();
		left.type = 1;
		bord right = Scene.Object("right", "Untagged", Vector3.zero).AddComponent<bord>();
		right.type = 2;
		Host.Frame();
		Assert.Equal(-8.21f, left.transform.position.x, 2);
		Assert.Equal(8.21f, right.transform.position.x, 2);
		Assert.Equal(-4.62f, right.transform.position.y, 2);
		Assert.Equal(8, right.transform.position.z);
	}

	[Fact]
	public void ControlPointDrawsItsAxesOnlyWhenEnabled () {
		Level.Load(5);
		ControlPoint point = Scene.Object("point", "Untagged", Vector3.zero).AddComponent<ControlPoint>();
		// 16 draws: a radius-0.05 sphere first, then five draws per axis in blue, green and red
		// starting at 1, 6 and 11 (1 + 3 × 5); the blue axis reaches 0.5 along z.
		Host.DrawGizmos();
		Assert.Equal(16, Gizmos.drawn.Count);
		Assert.Equal(0.05f, Gizmos.drawn[0].radius, 4);
		Assert.Equal(Color.blue, Gizmos.drawn[1].color);
		Assert.Equal(0.5f, Gizmos.drawn[1].to.z, 4);
		Assert.Equal(Color.green, Gizmos.drawn[6].color);
		Assert.Equal(Color.red, Gizmos.drawn[11].color);
		// Once disabled, the point draws nothing.
		point.enabled = false;
		Host.DrawGizmos();
		Assert.Empty(Gizmos.drawn);
	}
}
