using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds in code the objects a level holds, with the values an inspector would hold; art is a
/// blank named placeholder.
/// </summary>
static class Levels
{
	public static Texture2D Tex(string name) { return new Texture2D(1, 1) { name = name }; }

	public static GUIStyle Style(string name) { return new GUIStyle { name = name }; }

	public static GUISkin Skin()
	{
		var skin = new GUISkin { customStyles = new GUIStyle[6] };
		for (int i = 0; i < 6; i++) skin.customStyles[i] = Style("custom" + i);
		return skin;
	}

	/// <summary>The main camera, tagged MainCamera, with Sounds.</summary>
	public static GameObject Camera()
	{
		var go = new GameObject("Main Camera") { tag = "MainCamera" };
		go.AddComponent<Camera>();
		return WithSounds(go);
	}

	/// <summary>An AudioSource and Sounds with its three clips.</summary>
	public static GameObject WithSounds(GameObject go)
	{
		go.AddComponent<AudioSource>();
		var sounds = go.AddComponent<Sounds>();
		sounds.click = new AudioClip { name = "click" };
		sounds.buy = new AudioClip { name = "buy" };
		sounds.collect = new AudioClip { name = "collect" };
		return go;
	}

	/// <summary>The shop menu: iSnipeGUI on the camera, the credit manager, and the gun and zombie
	/// pack managers, inactive, each holding three entries of which the first is active.</summary>
	public static iSnipeGUI Shop()
	{
		var shop = Camera().AddComponent<iSnipeGUI>();
		shop.mySkin = Skin();
		shop.background = Tex("shopBackground");
		shop.MoneyTag = Tex("moneyTag");
		shop.PlayR = new Rect(491, 150, 269, 95);
		shop.SniperR = new Rect(491, 250, 269, 95);
		shop.ZombiesR = new Rect(491, 350, 269, 95);
		shop.OptionsR = new Rect(491, 450, 269, 95);
		shop.BackR = new Rect(20, 680, 269, 95);
		shop.NextR = new Rect(1100, 350, 150, 95);
		shop.PrevR = new Rect(30, 350, 150, 95);
		shop.PlayButtonR = new Rect(491, 550, 269, 95);
		shop.MoneyTagR = new Rect(1000, 20, 250, 80);
		shop.MoneyR = new Rect(1050, 30, 200, 60);
		shop.ZombiesLabel = new Rect(340, 300, 600, 60);
		shop.HeadshotsLabel = new Rect(340, 380, 600, 120);
		shop.slider = new Rect(340, 400, 600, 40);
		new GameObject("CreditManager").AddComponent<CreditManager>();
		shop.gunManager = new GameObject("GunManager");
		var guns = shop.gunManager.AddComponent<GunManager>().GunInUse = new GameObject[3];
		shop.zombieManager = new GameObject("ZombiesManager");
		var packs = shop.zombieManager.AddComponent<ZombieManager>().ZpackInUse = new GameObject[3];
		string[] gunNames = { "M700", "AWP", "Barrett" }, packNames = { "Nazi1", "Army", "Doctors" };
		for (int i = 0; i < 3; i++)
		{
			guns[i] = Entry(gunNames[i], shop.gunManager, i);
			var gun = guns[i].AddComponent<GunLocked>();
			gun.GunName = gunNames[i];
			gun.GunPrice = 100 * i;
			gun.gunIndex = i;
			gun.mySkin = Skin();
			gun.SelectR = new Rect(491, 600, 297, 96);
			packs[i] = Entry(packNames[i], shop.zombieManager, i);
			var pack = packs[i].AddComponent<ZombiePack>();
			pack.PackName = packNames[i];
			pack.PackPrice = 100 * i;
			pack.PackIndex = i;
			pack.mySkin = Skin();
			pack.SelectR = new Rect(491, 600, 297, 96);
		}
		shop.gunManager.SetActive(false);
		shop.zombieManager.SetActive(false);
		return shop;
	}

	static GameObject Entry(string name, GameObject manager, int i)
	{
		var go = new GameObject(name);
		go.transform.parent = manager.transform;
		go.SetActive(i == 0);
		return go;
	}

	/// <summary>The menu level's camera with MenuGUI laid out on the 1280x800 screen.</summary>
	public static MenuGUI Menu()
	{
		var menu = Camera().AddComponent<MenuGUI>();
		menu.GuiSkin = Skin();
		menu.background = Tex("background");
		menu.backgroundElement = Tex("element");
		menu.ScoreBackground = Tex("scoreBackground");
		menu.instruction = Tex("instruction");
		menu.PlayR = new Rect(491, 352, 297, 96);
		menu.MoreR = new Rect(491, 472, 297, 96);
		menu.ArmoryR = new Rect(491, 592, 297, 96);
		menu.settingsR = new Rect(20, 20, 100, 100);
		menu.balloonR = new Rect(1160, 20, 100, 100);
		menu.SurvivalR = new Rect(120, 500, 297, 96);
		menu.LockedR = new Rect(491, 500, 297, 96);
		menu.Locked2R = new Rect(862, 500, 297, 96);
		menu.ResumeR = new Rect(491, 352, 297, 96);
		menu.QuitR = new Rect(491, 472, 297, 96);
		menu.r2 = new Rect(340, 250, 250, 100);
		menu.r3 = new Rect(690, 250, 250, 100);
		menu.r4 = new Rect(340, 200, 250, 50);
		menu.r5 = new Rect(690, 200, 250, 50);
		menu.LabelR = new Rect(440, 80, 400, 60);
		menu.Label2R = new Rect(440, 300, 400, 60);
		menu.LoadingR = new Rect(440, 700, 400, 60);
		menu.NoteR = new Rect(340, 650, 600, 60);
		menu.ObjectiveR = new Rect(240, 200, 800, 400);
		menu.MoreWeaponR = new Rect(440, 80, 400, 60);
		menu.SGr = new Rect(100, 200, 300, 150);
		menu.AEKr = new Rect(490, 200, 300, 150);
		menu.AKSr = new Rect(880, 200, 300, 150);
		menu.AUGr = new Rect(100, 450, 300, 150);
		menu.G3r = new Rect(490, 450, 300, 150);
		menu.G36Cr = new Rect(880, 450, 300, 150);
		foreach (string gun in new[] { "SG", "AEK", "AKS", "AUG", "G3", "G36C" })
			typeof(MenuGUI).GetField(gun).SetValue(menu, Tex(gun));
		menu.slider = new Rect(340, 400, 600, 40);
		menu.MainMenuR = new Rect(491, 600, 297, 96);
		return menu;
	}

	/// <summary>Whether the last frame drew an item whose line starts so.</summary>
	public static bool Drew(string start) { return Host.Drawn.Exists(l => l.StartsWith(start)); }

	/// <summary>A click at the middle of a rect of the 1280x800 layout, and the frame that sees it.</summary>
	public static void Tap(Rect r)
	{
		Host.Click(r.x + r.width / 2, r.y + r.height / 2);
		Host.Frame();
	}
}
