/*
 * Checks rifle shots and the effect of each kind of hit zone: body and head damage on enemies,
 * kill counts and level success, failure for hitting traffic, walkers or a forbidden enemy,
 * scenery impacts, the jeep and health box, and the magazine and zoom around a reload. Each test
 * loads a level and runs a first frame so that its scripts start. It then fires through
 * Level.Fire, which aims, shoots and waits 0.2 s, and checks scripts, statics, sounds and dialogs.
 */
using UnityEngine;
using Xunit;

public class ShootingTests {

	[Fact]
	public void ShotsKillTheEnemyAndCompleteLevel3 () {
		Level.Load(3);
		Host.Frame();
		// One body shot leaves 9 in a magazine of 10 and takes 50 off the enemy's default 100 hp.
		Level.Fire(Level.enemy.transform.position);
		Assert.Equal("9", Level.Health.bullet.text);
		Assert.Equal(50, Level.enemy.GetComponent<Status>().hp);
		Assert.True(Level.enemy.GetComponent<Animation>().IsPlaying("react"));
		Assert.Equal(1, Hit_Body.enemycount1);
		// The second body shot brings hp to 0: the enemy dies and the kill count shown reaches 1.
		Level.Fire(Level.enemy.transform.position);
		Assert.True(Level.enemy.GetComponent<Animation>().IsPlaying("death"));
		Assert.Equal("1", Level.Health.tm_enemy.text);
		// Success comes between 3.5 and 4 s after the kill, hides the ui's seventh child and
		// pauses the game.
		Host.Run(3.5f);
		Assert.False(Level.Succeeded);
		Host.Run(0.5f);
		Assert.True(Level.Succeeded);
		Assert.False(Level.ui.transform.GetChild(6).gameObject.activeSelf);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void ReactsOnlyAboveOneHpAndDiesOnce () {
		Level.Load(5);
		// At 51 hp the first shot leaves 1, which is not above one, so there is no react. The
		// second shot kills at −49, and the third hits a dead enemy and must not count again.
		Level.enemy.GetComponent<Status>().hp = 51;
		Host.Frame();
		Level.Fire(Level.enemy.transform.position);
		Assert.False(Level.enemy.GetComponent<Animation>().IsPlaying("react"));
		Assert.Equal(0, playerhealth.Enemycounter);
		Level.Fire(Level.enemy.transform.position);
		Level.Fire(Level.enemy.transform.position);
		Assert.Equal(1, playerhealth.Enemycounter);
	}

	[Fact]
	public void Level4NeedsTwoKills () {
		Level.Load(4);
		GameObject second = Scene.Enemy("ene2", new Vector3(5, 0, 40));
		Host.Frame();
		// Aiming 1.25 higher hits the head; one head shot kills each enemy, yet success waits for
		// both.
		Level.Fire(Level.enemy.transform.position + new Vector3(0, 1.25f, 0));
		Host.Run(5);
		Assert.False(Level.Succeeded);
		Level.Fire(second.transform.position + new Vector3(0, 1.25f, 0));
		Host.Run(5);
		Assert.True(Level.Succeeded);
	}

	[Fact]
	public void HeadShotTriplesDamageAndScores () {
		Level.Load(3);
		Host.Frame();
		// Triple damage: 100 − 3 × 50 = −50.
		Level.Fire(Level.enemy.transform.position + new Vector3(0, 1.25f, 0));
		Assert.True(Hit_Head.head1);
		Assert.Equal(-50, Level.enemy.GetComponent<Status>().hp);
		Assert.Equal(100, Level.ui.GetComponent<ScoreCalculator>().Score);
	}

	[Fact]
	public void Level11HeadShotOneFailsWhilePene10IsSet () {
		Level.Load(11);
		Host.Frame();
		Level.Fire(Level.enemy.transform.position + new Vector3(0, 1.25f, 0));
		Host.Run(2.5f);
		Assert.False(Level.Failed);
		Assert.Equal(100, Level.ui.GetComponent<ScoreCalculator>().Score);

		// A second load resets the level. With pene10 set, the same head shot neither scores nor
		// sets head1, and failure comes between 1.5 and 2 s.
		Level.Load(11);
		Level.enemy.transform.GetChild(0).GetComponent<Hit_Head>().pene10 = Level.ui;
		Host.Frame();
		Level.Fire(Level.enemy.transform.position + new Vector3(0, 1.25f, 0));
		Assert.False(Hit_Head.head1);
		Assert.Equal(0, Level.ui.GetComponent<ScoreCalculator>().Score);
		Host.Run(1.5f);
		Assert.False(Level.Failed);
		Host.Run(0.5f);
		Assert.True(Level.Failed);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void SceneryHitPlaysTheImpactAtThePointWithoutDamage () {
		Level.Load(3);
		// The impact sound and dust are placed 0.5 before the wall's centre at z 20, where the
		// shot meets it, and scenery keeps its hp.
		GameObject wall = Level.Target("wall", new Vector3(0, 1.5f, 20));
		wall.AddComponent<Status>();
		Hit_Normal zone = wall.AddComponent<Hit_Normal>();
		zone.Sounds = new AudioClip[] { new AudioClip("stone") };
		zone.ImpactEffect = Host.Prefab("dust");
		zone.ImpactEffect.tag = "dust";
		Host.Frame();
		Level.Fire(wall.transform.position);
		Host.Sound sound = Host.sounds[Host.sounds.Count - 1];
		Assert.Equal("stone", sound.clip.name);
		Assert.Equal(19.5f, sound.point.z, 3);
		Assert.Equal(19.5f, GameObject.FindWithTag("dust").transform.position.z, 3);
		Assert.Equal(100, wall.GetComponent<Status>().hp);
	}

	[Fact]
	public void TrafficHitStopsItAndFailsTheLevel () {
		Level.Load(5);
		GameObject car = Level.Target("traffic", new Vector3(0, 1.5f, 20));
		car.AddComponent<CharterScript1>();
		car.AddComponent<Hit_Body>();
		Host.Frame();
		// The car's script stops at once; failure follows between 1.5 and 2 s and hides child 0 of
		// the ui's 36th child.
		Level.Fire(car.transform.position);
		Assert.False(car.GetComponent<CharterScript1>().enabled);
		Host.Run(1.5f);
		Assert.False(Level.Failed);
		Host.Run(0.5f);
		Assert.True(Level.Failed);
		Assert.False(Level.ui.transform.GetChild(35).GetChild(0).gameObject.activeSelf);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void WalkerHitPlaysItsDeathThenFails () {
		Level.Load(5);
		GameObject walker = Scene.Object("walker", "Untagged", new Vector3(0, 1.5f, 20));
		walker.AddComponent<CharterScript1>();
		walker.AddComponent<Animation>();
		// The hit zone is a child of the walker, so the shot acts on the parent's script and
		// animation.
		GameObject body = Level.Target("walkers", walker.transform.position);
		body.transform.SetParent(walker.transform);
		Hit_Body zone = body.AddComponent<Hit_Body>();
		zone.text = Scene.Object("text", "Untagged", Vector3.zero);
		zone.text.SetActive(false);
		Host.Frame();
		Level.Fire(walker.transform.position);
		Host.Run(0.2f);
		Assert.False(walker.GetComponent<CharterScript1>().enabled);
		Assert.True(walker.GetComponent<Animation>().IsPlaying("death"));
		Host.Run(3);
		Assert.True(zone.text.activeSelf);
		Assert.True(Level.Failed);
	}

	[Fact]
	public void HittingEnemy6FailsLevel15 () {
		Level.Load(15);
		GameObject six = Scene.Enemy("ene6", new Vector3(5, 0, 40));
		Host.Frame();
		Level.Fire(six.transform.position);
		Host.Run(2);
		Assert.True(Level.Failed);
	}

	[Fact]
	public void JeepExplodesAndHealthBoxOpensItsButton () {
		Level.Load(5);
		GameObject jeep = Level.Target("jeeptarget", new Vector3(0, 1.5f, 20));
		jeep.AddComponent<AudioSource>();
		Hit_Body zone = jeep.AddComponent<Hit_Body>();
		zone.explosionObj = Host.Prefab("explosion");
		zone.explosionObj.tag = "explosion";
		zone.blast = new AudioClip("blast");
		GameObject box = Level.Target("health", new Vector3(-3, 1.5f, 10));
		Hit_Body boxZone = box.AddComponent<Hit_Body>();
		boxZone.healtbox = box;
		boxZone.healthboxbtn = Scene.Object("button", "Untagged", Vector3.zero);
		boxZone.healthboxbtn.SetActive(false);
		Host.Frame();
		// Hit 0.4 off centre, the explosion still appears at the jeep's own z of 20.
		Level.Fire(jeep.transform.position + new Vector3(0.4f, 0, 0));
		Assert.Equal(20, GameObject.FindWithTag("explosion").transform.position.z);
		Assert.Equal("blast", Host.sounds[Host.sounds.Count - 1].clip.name);
		Level.Fire(box.transform.position);
		Assert.False(box.activeSelf);
		Assert.True(boxZone.healthboxbtn.activeSelf);
	}

	[Fact]
	public void EmptyMagazinePlaysTheBoltAndRefills () {
		Level.Load(5);
		// With one round, the first shot empties the magazine, firing again plays Bolt, and the
		// magazine is back to 10 a second later.
		Level.Health.BulletMagnizine = 1;
		Host.Frame();
		Level.Fire(Level.enemy.transform.position);
		Assert.Equal("0", Level.Health.bullet.text);
		Level.Gun.Fire();
		Assert.Equal(0, playerhealth.Magzine);
		Assert.True(Level.player.transform.GetChild(0).GetChild(3).GetComponent<Animation>().IsPlaying("Bolt"));
		Host.Run(1);
		Assert.Equal("10", Level.Health.bullet.text);
	}

	[Fact]
	public void ZoomedReloadDropsTheZoomAndRestoresIt () {
		Level.Load(5);
		Level.Health.BulletMagnizine = 1;
		Host.Frame();
		// Zooming before the last shot: the reload drops the zoom and restores it within 2 s.
		Level.Gun.Zoom();
		Level.Fire(Level.enemy.transform.position);
		Assert.False(Gun.Zooming);
		Host.Run(2);
		Assert.True(Gun.Zooming);
		Assert.Equal(10, playerhealth.Magzine);
	}
}
