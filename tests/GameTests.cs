/*
 * Runs the game under xUnit through Program's Start and Do commands, and checks the results in the
 * status line from Screen, in component fields and in counts of cloned objects in the scene. Every
 * test first calls Start, directly or through Quiet, which reloads level 1 and rebuilds the
 * objects. Engine.scene, Time.time and PlayerScript's statics are static, so tests share them.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;
using static Program;
using static PlayerScript;

public class GameTests
{
	/// <summary>
	/// Start's own frame already brings a zombie from a spawner at x 15. Quiet turns both spawners
	/// off and marks every clone destroyed, and the end of the next frame drops them.
	/// </summary>
	static void Quiet()
	{
		Start();
		GameManeger.GetComponent<RoundSystom>().canSpawn = false;
		GameManeger.GetComponent<ZombieSpawn>().Spawn = false;
		Engine.scene.ForEach(g => g.destroyed |= g.name.EndsWith("(Clone)"));
	}

	static void Run(params string[] commands) { foreach (string c in commands) Do(c); }
	/// <summary>
	/// Counts clones by name, including ones marked destroyed that the engine has not yet removed.
	/// </summary>
	static int Count(string name) { return Engine.scene.FindAll(g => g.name == name + "(Clone)").Count; }
	static float X(GameObject g) { return g.transform.position.x; }
	/// <summary>
	/// The Zombie template is inactive, but its clone starts active and wakes on the next frame.
	/// </summary>
	static ZombieScript Spawn(float x) { return Object.Instantiate(Zombie, new Vector3(x, 0), Quaternion.identity).GetComponent<ZombieScript>(); }

	[Fact]
	public void LevelButtonLeavesTheMenu()
	{
		Start();
		Assert.True(Application.loadedLevel == 1 && GameObject.Find("LevelButton") == null);
	}

	[Fact]
	public void SliderWalksAndReleaseStops()
	{
		Quiet();
		Run("right", "wait 1");
		// "right" plus "wait 1" is 1 + 50 = 51 frames, or 1.02 s, hence the range around 3.
		Assert.InRange(X(Player), 2.9f, 3.1f);
		Run("left", "wait 0.5", "release", "wait 1");
		Assert.InRange(X(Player), 1.4f, 1.6f);
		Assert.Equal(180, Player.transform.rotation.yAngle);
	}

	[Fact]
	public void SpaceJumps()
	{
		Start();
		Do("jump");
		Assert.True(Player.transform.position.y > 0 && Player.GetComponent<Animator>().GetBool("Jump"));
	}

	[Fact]
	public void HudShowsHealthKillsAmmoAndTime()
	{
		Quiet();
		Assert.Equal(100, Player.GetComponent<PlayerScript>().HealthUI.value);
		// "wait 10.1" runs 505 frames.
		Assert.StartsWith("time 1.0", Do("wait 10.1"));
		Assert.Contains("health 100/100 | Kills:0 | Ammo 12", Screen());
	}

	[Fact]
	public void ShootingSpendsARoundUntilNoneAreLeft()
	{
		Quiet();
		Do("shoot");
		// With the player at the origin facing 0 degrees, the muzzle, and so the new bullet, is at
		// x 1.
		Assert.True(Count("MuzzleFlash") == 1 && X(GameObject.Find("BulletPistoal(Clone)")) == 1 && GunPistol.GetComponent<ShootScriptC>().Ammo == 11);
		Assert.Contains("Ammo 0", Do("ammo 0") + Do("shoot") + Do("wait 0.04"));
		Assert.Equal(1, Count("BulletPistoal"));
	}

	[Fact]
	public void LauncherFiresABombOnlyWhenEquipped()
	{
		Start();
		Do("launch");
		Launcher.GetComponent<ShootScript>().Eqipped = false;
		Do("launch");
		Assert.Equal(1, Count("Bomb"));
	}

	[Fact]
	public void WeaponsSwitchGunAndArms()
	{
		Quiet();
		Animator arms = Arms.GetComponent<Animator>();
		Assert.Contains("Ammo 30", Do("rifle"));
		Assert.True(GunRifle.activeSelf && !GunPistol.activeSelf && arms.GetBool("Rifle") && !arms.GetBool("HandGun"));
		Run("melee", "shoot", "wait 0.1");
		Assert.True(arms.GetBool("Melee") && Count("Bullet") == 0);
		Do("pistol");
		Assert.True(GunPistol.activeSelf && arms.GetBool("HandGun") && !arms.GetBool("Melee"));
	}

	[Fact]
	public void PauseStopsTimeAndShots()
	{
		Quiet();
		string time = Do("pause").Split('|')[0];
		Run("shoot", "launch", "wait 1");
		Assert.True(GameManeger.GetComponent<PauseC>().Puased && PauseJs.Puased && Count("MuzzleFlash") == 0);
		Assert.StartsWith(time, Do("resume"));
		Assert.True(Time.timeScale == 1 && !PauseJs.Puased);
	}

	[Fact]
	public void BulletsGoOnTheWallOrAfterTheirTime()
	{
		Quiet();
		Run("shoot", "wait 0.6");
		Assert.Equal(0, Count("BulletPistoal") + Count("MuzzleFlash"));
		Run("left", "shoot", "wait 0.6");
		// The wall stands at x 40, so a bullet fired left meets nothing and is removed only by its
		// time.
		Assert.True(X(GameObject.Find("BulletPistoal(Clone)")) < -40);
		Do("wait 0.7");
		Assert.Equal(0, Count("BulletPistoal"));
	}

	[Fact]
	public void ZombieWalksUpStrikesAndKills()
	{
		Quiet();
		ZombieScript zombie = Spawn(5);
		Do("wait 4");
		Assert.InRange(X(zombie.gameObject), 1.2f, 1.31f);
		Assert.True(zombie.transform.rotation.yAngle == 180 && Health >= 80 && Health <= 95);
		Health = 10;
		zombie.Attack();
		Assert.InRange(Health, 0, 5);
		Run("wait 2", "right", "wait 1");
		// Once the player is dead, "right" no longer moves them, so they stay at x 0.
		Assert.True(IsDead && X(Player) == 0);
	}

	[Fact]
	public void ShotsHurtZombiesAndBombsKill()
	{
		Quiet();
		ZombieScript zombie = Spawn(10);
		Run("shoot", "wait 0.2");
		Assert.InRange(zombie.Health, 8, 9);
		Run("rifle", "shoot", "wait 0.2");
		Assert.InRange(zombie.Health, 3, 6);
		zombie.Health = 0;
		Assert.Contains("Kills:1", Do("shoot") + Do("wait 0.2"));
		Spawn(10);
		Run("launch", "wait 0.2");
		Assert.True(Count("Zombie") + Count("Bomb") == 0 && Kills == 2);
	}

	[Fact]
	public void SpawnersBringZombiesAtTheSpawnPoint()
	{
		Start();
		// The spawners place their first zombie during Start's frame, at the spawn point x 15.
		Assert.Equal(15, X(GameObject.Find("Zombie(Clone)")));
		Do("wait 10.1");
		Assert.True(Count("Zombie") >= 3);
	}

	[Fact]
	public void CameraFollowsThePlayer()
	{
		Start();
		Run("right", "jump");
		Vector3 camera = Camera.transform.position;
		Assert.True(camera.x == X(Player) && camera.y == 2 && camera.z == -7);
	}

	[Fact]
	public void WalkingIntoAmmoPicksItUp()
	{
		Start();
		// The pickup sits at x 6, and the player walks right for 1 + 100 frames.
		Run("right", "wait 2");
		Assert.Null(GameObject.Find("AmmoPickUp"));
	}

	[Fact]
	public void AdButtonShowsAnAdBehindAPause()
	{
		Start();
		// "Show Ad" ends the status line because it is the text of the last GUI.Button drawn.
		Assert.EndsWith("Show Ad", Do("ad"));
		Assert.True(Advertisement.shown == 1 && Advertisement.shownWith.pause);
	}

	[Fact]
	public void UnknownCommandsChangeNothing()
	{
		Start();
		string screen = Screen();
		// "fly" and the empty line match no case, and "ammo x" has no number. None of them runs a
		// frame, so the screen stays the same.
		foreach (string c in new[] { "fly", "", "ammo x" }) Assert.Equal("no such command", Do(c));
		Assert.Equal(screen, Screen());
	}
}
