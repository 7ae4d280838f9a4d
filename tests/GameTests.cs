/*
 * Runs the play-level scripts through the host's simulated frames and checks what they draw, log,
 * save to PlayerPrefs and load. Each test starts from Host.Reset and builds its scene with the
 * helpers here. It then advances time with Host.Frame or Host.Run and sends the messages the
 * scripts react to, such as Hit or GameOverNow. A requested load takes effect only when a frame
 * ends, so level checks come after a Tap or a frame. Tests that depend on GameMode or the platform
 * set them first.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Levels;
using static TestLevels;

public class GameTests
{
	/// <summary>A play level: the player with the kit, GameOver and Sounds, and the score manager
	/// and ad objects GameOver looks up. The level is loaded first, so Restart has one to reload.</summary>
	static GameOver Player()
	{
		// This frame carries out the load before the objects below are made, so they belong to the
		// loaded level.
		Application.LoadLevel("Level2");
		Host.Frame();
		new GameObject("ScoreManager").AddComponent<ScoreManager>().crosshair = Tex("crosshair");
		new GameObject("FullScreenAd").AddComponent<FullScreenAd>();
		GameObject player = WithSounds(new GameObject("Player") { tag = "Player" });
		player.AddComponent<CapsuleCollider>();
		player.AddComponent<MSPFps_JS>();
		GameOver over = player.AddComponent<GameOver>();
		over.mySkin = Skin();
		over.background = Tex("overBackground");
		over.ResumeR = new Rect(491, 352, 297, 96);
		over.RestartR = new Rect(491, 472, 297, 96);
		over.MenuR = new Rect(491, 592, 297, 96);
		over.Restart2R = new Rect(300, 600, 297, 96);
		over.Menu2R = new Rect(683, 600, 297, 96);
		over.feedR = new Rect(20, 700, 80, 80);
		over.bugR = new Rect(1180, 700, 80, 80);
		return over;
	}

	/// <summary>A zombie prefab, under an inactive parent, that walks to the object named target.</summary>
	static GameObject ZombiePrefab(string target)
	{
		// The inactive parent keeps the prefab out of play, so only its clones, named
		// Zombie(Clone), are what Zombies finds.
		var prefabs = new GameObject("Prefabs");
		prefabs.SetActive(false);
		var go = new GameObject("Zombie") { tag = "Zombie" };
		go.transform.parent = prefabs.transform;
		go.AddComponent<NavMeshAgent>();
		go.AddComponent<Animation>();
		go.AddComponent<AudioSource>();
		go.AddComponent<CapsuleCollider>();
		Zombie zombie = go.AddComponent<Zombie>();
		zombie.ZombieGO = go;
		zombie.Targets = new[] { target };
		zombie.Attack = new[] { "attack" };
		zombie.walk = "walk";
		zombie.walkHandsUp = "walkHandsUp";
		zombie.Idle = "idle";
		zombie.attack = new AudioClip { name = "zombieAttack" };
		Headshot head = go.AddComponent<Headshot>();
		head.GOPos = go;
		head.AnimPos = go;
		head.DeathAnim = new[] { "die" };
		head.headshotTex = Tex("headshot");
		return go;
	}

	static ZombieSpwaner Spawner()
	{
		ZombieSpwaner spawner = new GameObject("ZombieSpawner").AddComponent<ZombieSpwaner>();
		spawner.Zombie = new[] { ZombiePrefab("Player") };
		// Points puts each point at ten times its number on x and at z 20, so a zombie's x tells
		// which list it came from: 0; 10, 20 or 30; 40 or 50.
		spawner.SpawnPoints = Points(0);
		spawner.SpawnPoints2 = Points(1, 2, 3);
		spawner.SpawnPoints3 = Points(4, 5);
		return spawner;
	}

	static Transform[] Points(params int[] xs)
	{
		return xs.Select(x => { var t = new GameObject("Point" + x).transform; t.position = new Vector3(10 * x, 0, 20); return t; }).ToArray();
	}

	static GameObject[] Zombies() { return Host.objects.Where(g => g.name == "Zombie(Clone)").ToArray(); }

	static void Kill()
	{
		Host.Frame();
		// Dead zombies lose their Zombie tag, as the headshot test checks, so First picks a live
		// one, and one hit of 100 kills it.
		Zombies().First(z => z.tag == "Zombie").SendMessage("Hit", 100);
		Host.Frame();
	}

	[Fact]
	public void SpawnerPlacesZombiesAtItsPoints()
	{
		Host.Reset();
		Player();
		ZombieSpwaner spawner = Spawner();
		Host.Frame();
		Assert.Equal(new[] { 0f }, Zombies().Select(z => z.transform.position.x));
		spawner.SendMessage("Spawn3");
		spawner.SendMessage("Spawn2");
		float[] xs = Zombies().Select(z => z.transform.position.x).ToArray();
		// Spawn3 is expected to use both of its points, x 40 and 50, and Spawn2 any one of its
		// three, so only the fourth x varies.
		Assert.Equal(new[] { 0f, 40, 50 }, xs.Take(3));
		Assert.Contains(xs[3], new[] { 10f, 20, 30 });
		Assert.Equal(4, xs.Length);
	}

	[Fact]
	public void TurboWavesRiseAtFiveKillsAndAtElevenWhereTheCountWraps()
	{
		Host.Reset();
		GameMode.isTurbo = true;
		GameMode.isSurvival = false;
		Player();
		Spawner();
		// After five kills the wave is 1 and the count 6. After five more the wave is 2 and the
		// count wraps to 0, and the next frame saves waves as 2.
		for (int i = 0; i < 5; i++) Kill();
		Assert.Equal(1, Score.wave);
		Assert.Equal(6, ZombieSpwaner.count);
		for (int i = 0; i < 5; i++) Kill();
		Assert.Equal(2, Score.wave);
		Assert.Equal(0, ZombieSpwaner.count);
		Host.Frame();
		Assert.Equal(2, PlayerPrefs.GetInt("waves"));
	}

	[Fact]
	public void SurvivalShowsTheNextWaveButtonAtFiveAndElevenKills()
	{
		Host.Reset();
		GameMode.isTurbo = false;
		GameMode.isSurvival = true;
		Player();
		ZombieSpwaner spawner = Spawner();
		Host.Frame();
		Assert.False(Drew("button"));
		// The count is set directly instead of through kills. At 5 the button r1 adds two zombies
		// and makes the wave 1; at 11 it adds one more, makes the wave 2 and puts the count back
		// to 0.
		ZombieSpwaner.count = 5;
		Tap(spawner.r1);
		Assert.Equal(3, Zombies().Length);
		Assert.Equal(1, Score.wave);
		ZombieSpwaner.count = 11;
		Tap(spawner.r1);
		Assert.Equal(4, Zombies().Length);
		Assert.Equal(2, Score.wave);
		Assert.Equal(0, ZombieSpwaner.count);
	}

	/// <summary>A lab door the zombie walks to: a Target named LabDoor, and the Objective behind it.</summary>
	static LabDamage LabDoor(float hitPoints)
	{
		var door = new GameObject("LabDoor");
		door.transform.position = new Vector3(0, 0, 20);
		door.AddComponent<Target>();
		LabDamage lab = new GameObject("Objective").AddComponent<LabDamage>();
		lab.hitPoints = hitPoints;
		lab.mySkin = Skin();
		return lab;
	}

	[Fact]
	public void ZombieWalksToItsTargetAndAttacksOnceEachRepeatTime()
	{
		Host.Reset();
		Player();
		LabDamage lab = LabDoor(200);
		GameObject zombie = (GameObject)Object.Instantiate(ZombiePrefab("LabDoor"), new Vector3(0, 0, 0), Quaternion.identity);
		Animation anim = zombie.GetComponent<Animation>();
		Host.Run(1);
		Assert.True(anim.IsPlaying("walk"));
		// The zombie starts 20 units from the door and covers about 3.5 in the first second,
		// checked to one decimal place.
		Assert.Equal(3.5f, zombie.transform.position.z, 1);
		Host.Run(3);
		Assert.True(anim.IsPlaying("walkHandsUp"));
		Host.Run(2);
		// Each attack takes one hit point, so 200 falls to 199 by six seconds and to 198 by 7.5.
		Assert.Equal(199f, lab.hitPoints);
		Assert.Contains("PlayOneShot zombieAttack", Host.Log);
		Host.Run(1.5f);
		Assert.Equal(198f, lab.hitPoints);
	}

	[Fact]
	public void HeadshotKillsOnceWithItsScoresAndRewards()
	{
		Host.Reset();
		Player();
		Spawner();
		Host.Frame();
		GameObject zombie = Zombies()[0];
		Host.Frame();
		// One hit of 60 doesn't kill: the crosshair still draws and no kill is saved.
		zombie.SendMessage("Hit", 60);
		Host.Frame();
		Assert.True(Drew("texture crosshair"));
		Assert.Equal(0, PlayerPrefs.GetInt("Zombies"));
		// The second hit, 120 in all, kills. The third lands before the next frame, and each
		// counter reading 1 shows it isn't counted again.
		zombie.SendMessage("Hit", 60);
		zombie.SendMessage("Hit", 60);
		Host.Frame();
		Assert.True(Drew("texture headshot (443, 94, 380, 176)") && Drew("label \"+20\""));
		foreach (string key in new[] { "Zombies", "Headshot", "CurrentZombies", "CurrentHeadshots" })
			Assert.Equal(1, PlayerPrefs.GetInt(key));
		// One headshot kill is expected to give 7 money and 20 score and to spawn one more zombie.
		Assert.Equal(7, PlayerPrefs.GetInt("Money"));
		Assert.Equal(7, PlayerPrefs.GetInt("CurrentMoney"));
		Assert.Equal(20, PlayerPrefs.GetInt("Scores"));
		Assert.Equal(1, ZombieSpwaner.count);
		Assert.Equal(2, Zombies().Length);
		Assert.False(zombie.GetComponent<CapsuleCollider>().enabled || zombie.GetComponent<Zombie>().enabled || zombie.GetComponent<NavMeshAgent>().enabled);
		Assert.True(zombie.animation.IsPlaying("die"));
		Assert.Equal("Untagged", zombie.tag);
		// The headshot picture is expected to be gone 1.5 seconds later, and the body destroyed by
		// ten seconds after the kill.
		Host.Run(1.5f);
		Assert.False(Drew("texture headshot"));
		Host.Run(8.5f);
		Assert.False(zombie);
	}

	[Fact]
	public void PauseStopsTimeAndAsksForABannerAndResumeGoesOn()
	{
		Host.Reset();
		GameOver over = Player();
		MSPFps_JS kit = over.GetComponent<MSPFps_JS>();
		Host.Frame();
		// Pausing goes through the kit's control flag. The next frame is expected to show the
		// pause screen, ask for a banner, stop time and turn the kit off.
		kit.MSPControl.PauseStatus = true;
		Host.Frame();
		Assert.True(Drew("label \"Paused\""));
		Assert.Contains("Ad banner asked for", Host.Log);
		Assert.Equal(0, Time.timeScale);
		Assert.False(kit.enabled);
		Tap(over.ResumeR);
		Assert.Equal(1, Time.timeScale);
		Assert.True(kit.enabled);
		Assert.False(kit.MSPControl.PauseStatus || GameOver.showPause);
		Assert.Contains("PlayOneShot click", Host.Log);
	}

	[Fact]
	public void AndroidBackPausesAndPausedRestartAndMenuLoadTheirLevels()
	{
		Host.Reset();
		Application.platform = RuntimePlatform.Android;
		GameOver over = Player();
		Host.Frame();
		// The key is held for one frame and then cleared, so it reads as a single press of the
		// back key.
		Host.Keys.Add(KeyCode.Escape);
		Host.Frame();
		Host.Keys.Clear();
		Assert.Equal(0, Time.timeScale);
		Assert.True(Drew("label \"Paused\""));
		Tap(over.RestartR);
		Assert.Equal("Level2", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
		// Player loads Level2 again and rebuilds the scene, so the menu path starts from a paused
		// game of its own.
		over = Player();
		Host.Frame();
		over.GetComponent<MSPFps_JS>().MSPControl.PauseStatus = true;
		Host.Frame();
		Tap(over.MenuR);
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void GameOverShowsThisRoundsKillsAndItsButtons()
	{
		Host.Reset();
		GameOver over = Player();
		PlayerPrefs.SetInt("CurrentZombies", 4);
		PlayerPrefs.SetInt("CurrentHeadshots", 3);
		Host.Frame();
		over.SendMessage("GameOverNow");
		Host.Frame();
		Assert.True(Drew("label \"They are coming!\"") && Drew("label \"Zombies Killed: 4\"") && Drew("label \"Headshots: 3\""));
		Assert.Equal(0, Time.timeScale);
		Tap(over.feedR);
		Tap(over.bugR);
		Assert.Equal(2, Host.Log.Count(l => l.StartsWith("OpenURL https://")));
		Tap(over.Restart2R);
		Assert.Equal("Level2", Application.loadedLevelName);
		over = Player();
		Host.Frame();
		over.SendMessage("GameOverNow");
		Host.Frame();
		Tap(over.Menu2R);
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ZombieAtTheLabDoorEndsTheGameAtAHundredHitPoints()
	{
		Host.Reset();
		GameOver over = Player();
		// The label shows hit points above 100, so 101 reads 1. One attack from the zombie a unit
		// away leaves 100, shown as 0, which ends the game and stops time.
		LabDamage lab = LabDoor(101);
		Object.Instantiate(ZombiePrefab("LabDoor"), new Vector3(0, 0, 19), Quaternion.identity);
		Host.Frame();
		Assert.True(Drew("label \"LAB DOOR HP: 1\""));
		Host.Run(0.5f);
		Assert.True(Drew("label \"LAB DOOR HP: 0\""));
		Assert.True(over.show && GameOver.isOver);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void DoctorIsReplacedByTheDeadBodyAtAHundredHitPoints()
	{
		Host.Reset();
		Player();
		var prefabs = new GameObject("Prefabs");
		prefabs.SetActive(false);
		var body = new GameObject("DeadBody");
		body.transform.parent = prefabs.transform;
		var smith = new GameObject("Smith");
		smith.transform.position = new Vector3(3, 0, 4);
		smithDamage damage = smith.AddComponent<smithDamage>();
		// 150 less a hit of 30 is 120, shown as 20. A second hit leaves 90, below 100, and the
		// doctor gives way to a clone of DeadBody at his x of 3.
		damage.hitPoints = 150;
		damage.mySkin = Skin();
		damage.GOPos = smith;
		damage.deadReplacement = body.AddComponent<Rigidbody>();
		Host.Frame();
		smith.SendMessage("Hit", 30);
		Host.Frame();
		Assert.True(Drew("label \"DR SMITH HP: 20\""));
		smith.SendMessage("Hit", 30);
		Host.Frame();
		Assert.False(smith);
		Assert.Equal(3f, GameObject.Find("DeadBody(Clone)").transform.position.x);
	}

	[Fact]
	public void PausedMenuButtonTurnsTheGyroOffAndLoadsDemoPkg()
	{
		Host.Reset();
		PauseJS pause = new GameObject("Pause").AddComponent<PauseJS>();
		pause.Msp = new GameObject("Player").AddComponent<MSPFps_JS>();
		pause.Msp.MSPControl.Gyro = new Gyroscope { enabled = true };
		Host.Frame();
		Assert.False(Drew("button \"Menu\""));
		pause.Msp.MSPControl.PauseStatus = true;
		// The Menu button is drawn only while paused. The click at 640, 400, the middle of the
		// 1280 by 800 screen, is expected to hit it.
		Host.Click(640, 400);
		Host.Frame();
		Assert.False(pause.Msp.MSPControl.Gyro.enabled);
		Assert.Equal("demoPkg", Application.loadedLevelName);
	}

	[Fact]
	public void HideArmsTurnsTheHandAndGunRenderersOffAndOn()
	{
		Host.Reset();
		HideArms arms = new GameObject("Arms").AddComponent<HideArms>();
		GameObject[] parts = { arms.hands1 = new GameObject("Hands1"), arms.hands2 = new GameObject("Hands2"), arms.Gun = new GameObject("Gun") };
		foreach (GameObject part in parts) part.AddComponent<Renderer>();
		arms.SendMessage("Hide");
		Assert.All(parts, p => Assert.False(p.renderer.enabled));
		arms.SendMessage("Show");
		Assert.All(parts, p => Assert.True(p.renderer.enabled));
	}

	[Fact]
	public void GuiTextZombieShowsItsThreeControlHints()
	{
		Host.Reset();
		new GameObject("Hints").AddComponent<GuiTextZombie>();
		Host.Frame();
		// The three hints are labels stacked 20 pixels apart from y 10, and nothing else is drawn.
		Assert.Equal(new[] {
			"label \"Use the WASD keys  to move\" [] (10, 10, 300, 20)",
			"label \"Hold 'Shift' to run\" [] (10, 30, 300, 20)",
			"label \"Press the keys 1-5 to test extra animations\" [] (10, 50, 300, 20)" }, Host.Drawn);
	}
}
