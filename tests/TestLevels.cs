using UnityEngine;
using Xunit;
using static Levels;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What the tests build beside the example's levels, with the values an inspector would hold, and
/// how they click and look.
/// </summary>
static class TestLevels
{
	/// <summary>The shop menu: iSnipeGUI on the camera, the credit manager, and the gun and zombie
	/// pack managers, inactive, each holding three entries of which the first is active.</summary>
	public static iSnipeGUI Shop()
	{
		var shop = Placeholders(Camera().AddComponent<iSnipeGUI>());
		shop.mySkin = Skin();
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

	/// <summary>Whether the last frame drew an item whose line starts so.</summary>
	public static bool Drew(string start) { return Host.Drawn.Exists(l => l.StartsWith(start)); }

	/// <summary>A click at the middle of a rect of the 1280x800 layout, and the frame that sees it.</summary>
	public static void Tap(Rect r)
	{
		Host.Click(r.x + r.width / 2, r.y + r.height / 2);
		Host.Frame();
	}
}
