// Plays Unity's part: lays level 1, runs its frames, passes on presses and keys.
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Program
{
	/// <summary>
	/// Static handles let Do, Screen and the tests reach the scene's objects. Start assigns each of
	/// them again every time it runs.
	/// </summary>
	public static GameObject GameManeger, Player, Arms, GunPistol, GunRifle, Launcher, Camera, Zombie;
	/// <summary>
	/// One transform serves as the bullet spawn for both guns and the launcher, and Frame moves it
	/// before every engine frame.
	/// </summary>
	static Transform Muzzle;
	public static Slider MoveSlider;
	public static Text TimeText, HealthText, KillsText, AmmoText;

	/// <summary>
	/// Reads one command per line until end of input or "quit", and prints the status line after
	/// each.
	/// </summary>
	public static void Main()
	{
		Start();
		Console.WriteLine(Screen());
		string line;
		while ((line = Console.ReadLine()) != null && line != "quit")
			Console.WriteLine(Do(line));
	}

	public static void Start()
	{
		// This must come first. Loading a level empties Engine.scene, so anything made before this
		// line would be dropped, including this button.
		new GameObject("LevelButton").AddComponent<LevelButtonScript>().LoadLevel(1);

		GameManeger = new GameObject("GameManeger");
		GameManeger.AddComponent<PauseC>();
		GameManeger.AddComponent<PauseJs>();
		// The time component and the HUD share one Text, which is kept in TimeText for Screen.
		TimeText = GameManeger.AddComponent<TimeScript>().TimeUi = Ui<Text>("Time");
		GameManeger.AddComponent<AdvertisementTest>();
		// Both spawners use this point at x 15.
		GameObject spawnPoint = Make("SpawnPoint", 15);
		Zombie = Enemy("Zombie", 10, 1);
		RoundSystom round = GameManeger.AddComponent<RoundSystom>();
		round.spawnBetweenTime = new RoundSystom.BetweensSpawnMaxMin { Min = 5, Max = 10 };
		round.enemys = new RoundSystom.Enemys { Zombie = Zombie, Demon = Enemy("Demon", 20, 2) };
		round.SpawnPoint = spawnPoint;
		round.canSpawn = true;
		ZombieSpawn spawn = GameManeger.AddComponent<ZombieSpawn>();
		spawn.Zombie = Zombie.transform;
		spawn.SpawnPoint = spawnPoint;
		spawn.SpawnTime = 5;
		spawn.Spawn = true;

		// The x of 1 is only a starting value, because Frame repositions the muzzle each frame.
		Muzzle = Make("Muzzle", 1).transform;
		// An inactive template for the flash. The shooters are given its transform.
		GameObject flash = new GameObject("MuzzleFlash");
		flash.AddComponent<DestroyScript>().time = 0.05f;
		flash.SetActive(false);
		// AmmoText, Muzzle, GameManeger and Arms must all be set before Gun runs, because Gun
		// copies these statics into each shooter as it builds it.
		AmmoText = Ui<Text>("Ammo");
		Arms = new GameObject("Arms");
		WeapongSystom weapons = Arms.AddComponent<WeapongSystom>();
		Arms.AddComponent<Animator>();
		GunPistol = weapons.HandGunObject = Gun("GunPistol", 12, "BulletPistoal", flash);
		GunRifle = weapons.RifleObject = Gun("GunRifle", 30, "Bullet", flash);
		Launcher = new GameObject("Launcher");
		ShootScript launcher = Launcher.AddComponent<ShootScript>();
		launcher.Bullet = Bullet("Bomb");
		launcher.Spawn = Muzzle;
		launcher.MuzzleFlash = flash.transform;
		launcher.Eqipped = true;

		Player = new GameObject("Player_Body");
		PlayerScript player = Player.AddComponent<PlayerScript>();
		player.HealthUI = Ui<Slider>("Health");
		HealthText = player.number = Ui<Text>("HealthNumber");
		KillsText = player.KillsUI = Ui<Text>("Kills");
		Player.AddComponent<Animator>();
		Player.AddComponent<Collider2D>();
		Player.AddComponent<PickupDropings>().Gun = Arms;
		Camera = new GameObject("Main Camera");
		CameraFollow follow = Camera.AddComponent<CameraFollow>();
		follow.target = Player;
		follow.follow = true;
		MoveSlider = Ui<Slider>("MoveSlider");
		MoveSlider.gameObject.AddComponent<Val>();
		// With the player's handler bound, every write to MoveSlider.value, such as Do's "right"
		// and "left", goes straight to the player.
		MoveSlider.onValueChanged = player.SliderMovment;
		Make("AmmoPickUp", 6).AddComponent<Collider2D>().isTrigger = true;
		Make("Wall", 40, "Obstacle").AddComponent<Collider2D>();
		// Runs one frame so that each new object gets Awake, Start and an Update before the first
		// Screen reads the HUD texts.
		Frame();
	}

	static T Ui<T>(string name) where T : Component { return new GameObject(name).AddComponent<T>(); }

	static GameObject Make(string name, float x, string tag = "Untagged")
	{
		GameObject made = new GameObject(name);
		made.transform.position = new Vector3(x, 0);
		made.tag = tag;
		return made;
	}

	/// <summary>
	/// Builds an inactive bullet template whose tag is also its name, with a collider of radius 0.1
	/// instead of the default 0.5.
	/// </summary>
	static Transform Bullet(string tag)
	{
		GameObject bullet = Make(tag, 0, tag);
		bullet.AddComponent<Bullet>();
		bullet.AddComponent<Collider2D>().radius = 0.1f;
		bullet.SetActive(false);
		return bullet.transform;
	}

	/// <summary>
	/// Each gun gets its own bullet template but shares the muzzle and flash. The ammo argument is
	/// its starting round count.
	/// </summary>
	static GameObject Gun(string name, int ammo, string bulletTag, GameObject flash)
	{
		GameObject gun = new GameObject(name);
		ShootScriptC shooter = gun.AddComponent<ShootScriptC>();
		shooter.GameManeger = GameManeger;
		shooter.Arms = Arms;
		shooter.AmmoText = AmmoText;
		shooter.Spawn = Muzzle;
		shooter.MuzzleFlash = flash.transform;
		shooter.Bullet = Bullet(bulletTag);
		shooter.Ammo = ammo;
		return gun;
	}

	static GameObject Enemy(string name, float health, float speed)
	{
		GameObject enemy = new GameObject(name);
		ZombieScript zombie = enemy.AddComponent<ZombieScript>();
		zombie.Health = health;
		zombie.Speed = speed;
		zombie.damageRange = new DamageRange { MinDamage = 5, MaxDamage = 10 };
		zombie.attackRate = new AttackRate { MinAttackRate = 1, MaxAttackRate = 2 };
		enemy.AddComponent<Animator>();
		enemy.AddComponent<Collider2D>().isTrigger = true;
		// Left inactive as a template, so the engine skips it, while clones made by Instantiate
		// start active.
		enemy.SetActive(false);
		return enemy;
	}

	public static string Do(string command)
	{
		string[] words = command.Trim().Split(' ');
		// numbered is false when there is no second word or it is not a float, so "ammo" and
		// "wait" then fall to the default case.
		bool numbered = float.TryParse(words.Length > 1 ? words[1] : "", out float number);
		WeapongSystom weapons = Arms.GetComponent<WeapongSystom>();
		// The gun is resolved before the switch, so "shoot" and "ammo" act on whichever gun was
		// current before this command.
		ShootScriptC gun = weapons.GunObject.GetComponent<ShootScriptC>();
		// Every accepted command runs one 0.02 s frame unless "wait" asks for more.
		int frames = 1;
		switch (words[0])
		{
			case "right": MoveSlider.value = 3; break;
			case "left": MoveSlider.value = -3; break;
			case "release": MoveSlider.GetComponent<Val>().OnEndDrag(new PointerEventData()); break;
			// The key counts only in the first frame, because Engine.Frame clears Input.keys at
			// the end of each frame.
			case "jump": Input.keys.Add(KeyCode.Space); break;
			case "shoot": gun.ShootButton(true); break;
			case "pistol": weapons.SwitchGunToPistal(); Equip(true, false); break;
			case "rifle": weapons.SwitchGunToRifle(); Equip(false, true); break;
			case "melee": weapons.Melee(); Equip(false, false); break;
			case "launch": Launcher.GetComponent<ShootScript>().ShootBuT(true); break;
			case "ammo" when numbered: gun.AmmoPack((int)number); break;
			case "pause": Pause(0); break;
			case "resume": Pause(1); break;
			// Any GUI.Button whose rect holds (10, 80) sees this click during this frame's OnGUI,
			// and then the click is cleared.
			case "ad": GUI.click = new Vector2(10, 80); break;
			// Converts seconds to frames: "wait 10.1" gives 10.1 / 0.02 = 505 frames, and a zero
			// or negative wait runs none.
			case "wait" when numbered: frames = (int)Math.Round(number / 0.02f); break;
			// Returns before any frame runs, so an unknown command leaves the game as it was.
			default: return "no such command";
		}
		for (int i = 0; i < frames; i++) Frame();
		return Screen();
	}

	/// <summary>
	/// Melee passes false to both guns.
	/// </summary>
	static void Equip(bool pistol, bool rifle) { GunPistol.GetComponent<ShootScriptC>().Equip(pistol); GunRifle.GetComponent<ShootScriptC>().Equip(rifle); }

	/// <summary>
	/// Both pause components get the same value: 0 for "pause" and 1 for "resume".
	/// </summary>
	static void Pause(float time) { GameManeger.GetComponent<PauseC>().Pause(time); GameManeger.GetComponent<PauseJs>().Pause(time); }

	// The muzzle is held in front of the player.
	static void Frame()
	{
		Muzzle.rotation = Player.transform.rotation;
		// Rotating Vector3.right by the player's y angle puts the muzzle at x + 1 when facing 0
		// degrees and at x - 1 when facing 180, since cos 180 is -1.
		Muzzle.position = Player.transform.position + Muzzle.rotation * Vector3.right;
		// A fixed step of 0.02 s, which the engine then scales by Time.timeScale.
		Engine.Frame(0.02f);
	}

	public static string Screen()
	{
		Vector3 player = Player.transform.position, camera = Camera.transform.position;
		// The last field is the text of the last GUI.Button drawn in any frame, and it is blank
		// before any has been drawn.
		return $"time {TimeText.text} | health {HealthText.text} | {KillsText.text} | {AmmoText.text} | player {player.x},{player.y} | camera {camera.x},{camera.y},{camera.z} | {GUI.lastButtonText}";
	}
}
