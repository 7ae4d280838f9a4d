/*
 * Checks the shop screen's panels: totals, options, and buying and choosing guns and zombie packs
 * with the money in PlayerPrefs. Each test sets its PlayerPrefs before Shop builds the screen,
 * then taps the rectangles the screen and its items expose.
 */
using UnityEngine;
using Xunit;
using static Levels;
using static TestLevels;

public class ShopTests
{
	[Fact]
	public void ShopPlayShowsTotalsAndMoneyThenLoadsSnipe()
	{
		Host.Reset();
		PlayerPrefs.SetInt("Money", 250);
		PlayerPrefs.SetInt("Zombies", 3);
		PlayerPrefs.SetInt("Headshot", 2);
		iSnipeGUI shop = Shop();
		Host.Frame();
		Tap(shop.PlayR);
		Assert.True(Drew("label \"Rs 250\"") && Drew("label \"Total Zombies Killed: 3\"") && Drew("label \"Total Headshots: 2"));
		Tap(shop.PlayButtonR);
		Assert.Equal("Snipe", Application.loadedLevelName);
		// Each tap plays one click, so Play and the play button give two.
		Assert.Equal(2, Host.Log.FindAll(l => l == "PlayOneShot click").Count);
	}

	[Fact]
	public void OptionsSliderIsSavedByBackAndExitQuits()
	{
		Host.Reset();
		iSnipeGUI shop = Shop();
		Host.Frame();
		Tap(shop.OptionsR);
		// Two thirds along the slider is expected to give 6, saved only when Back leaves options.
		// Back on the main panel then quits.
		Host.Click(shop.slider.x + shop.slider.width * 2 / 3, shop.slider.y + 20);
		Host.Frame();
		Assert.False(PlayerPrefs.HasKey("Sensitivity"));
		Tap(shop.BackR);
		Assert.Equal(6f, PlayerPrefs.GetFloat("Sensitivity"), 3);
		Assert.True(shop.isMain && !shop.isOptions);
		Tap(shop.BackR);
		Assert.Contains("Quit", Host.Log);
	}

	[Fact]
	public void GunShopBuysTheNextGunAndSelectsIt()
	{
		Host.Reset();
		PlayerPrefs.SetInt("Money", 150);
		iSnipeGUI shop = Shop();
		GunManager guns = shop.gunManager.GetComponent<GunManager>();
		Host.Frame();
		Tap(shop.SniperR);
		Assert.True(shop.gunManager.activeInHierarchy);
		Tap(shop.NextR);
		Host.Frame();
		GunLocked awp = guns.GunInUse[1].GetComponent<GunLocked>();
		Assert.True(awp.locked);
		// The first tap on a locked gun buys it. 150 less the price leaves 50, so AWP costs 100,
		// and the second tap selects it and closes the gun panel.
		Tap(awp.SelectR);
		Assert.Equal("Unlocked", PlayerPrefs.GetString("AWP"));
		Assert.Equal(50, PlayerPrefs.GetInt("Money"));
		Assert.Equal(50, iSnipeGUI.myMoney);
		Assert.Contains("PlayOneShot buy", Host.Log);
		Tap(awp.SelectR);
		Assert.Equal(1, GunIndex.myGunIndex);
		Assert.False(shop.gunManager.activeInHierarchy);
		Assert.True(shop.isMain && !shop.isStore);
	}

	[Fact]
	public void GunsWrapBothWaysAndMoneyEqualToThePriceIsShort()
	{
		Host.Reset();
		PlayerPrefs.SetInt("Money", 200);
		// The saved Locked for M700 is expected to be ignored, so the first gun stays unlocked.
		PlayerPrefs.SetString("M700", "Locked");
		iSnipeGUI shop = Shop();
		GameObject[] guns = shop.gunManager.GetComponent<GunManager>().GunInUse;
		Host.Frame();
		Tap(shop.SniperR);
		Host.Frame();
		Assert.False(guns[0].GetComponent<GunLocked>().locked);
		Tap(shop.PrevR);
		Assert.Equal(new[] { false, false, true }, System.Array.ConvertAll(guns, g => g.activeInHierarchy));
		Host.Frame();
		// Money of 200, equal to this gun's price, doesn't buy it, and Next from the last gun
		// wraps to the first.
		Tap(guns[2].GetComponent<GunLocked>().SelectR);
		Assert.True(guns[2].GetComponent<GunLocked>().locked);
		Assert.Equal(200, PlayerPrefs.GetInt("Money"));
		Tap(shop.NextR);
		Assert.Equal(new[] { true, false, false }, System.Array.ConvertAll(guns, g => g.activeInHierarchy));
	}

	[Fact]
	public void PackShopBuysTheNextPackAndSavesItsId()
	{
		Host.Reset();
		PlayerPrefs.SetInt("Money", 150);
		iSnipeGUI shop = Shop();
		GameObject[] packs = shop.zombieManager.GetComponent<ZombieManager>().ZpackInUse;
		Host.Frame();
		Tap(shop.ZombiesR);
		Tap(shop.NextR);
		Host.Frame();
		ZombiePack army = packs[1].GetComponent<ZombiePack>();
		// As with guns, 150 less 50 shows the Army pack costs 100, and selecting it saves its
		// index as PackID.
		Tap(army.SelectR);
		Assert.Equal(50, iSnipeGUI.myMoney);
		Assert.Equal("Unlocked", PlayerPrefs.GetString("Army"));
		Tap(army.SelectR);
		Assert.Equal(1, PlayerPrefs.GetInt("PackID"));
		Assert.False(shop.zombieManager.activeInHierarchy);
		Assert.True(shop.isMain && !shop.isZombies);
	}

	[Fact]
	public void PacksWrapBackAndNazi1IsAlwaysUnlocked()
	{
		Host.Reset();
		PlayerPrefs.SetString("Nazi1", "Locked");
		iSnipeGUI shop = Shop();
		GameObject[] packs = shop.zombieManager.GetComponent<ZombieManager>().ZpackInUse;
		Host.Frame();
		Tap(shop.ZombiesR);
		Host.Frame();
		Assert.False(packs[0].GetComponent<ZombiePack>().locked);
		// Prev from the first pack wraps to the last.
		Tap(shop.PrevR);
		Assert.Equal(new[] { false, false, true }, System.Array.ConvertAll(packs, g => g.activeInHierarchy));
	}
}
