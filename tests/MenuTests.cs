/*
 * Checks the menu and splash screens by tapping their button rectangles and running frames. It
 * then reads the flags, drawings, log lines, PlayerPrefs and the loaded level. Each test starts
 * from Host.Reset and builds its screen with Menu or Splash, setting GameMode or the platform
 * first where it depends on them.
 */
using UnityEngine;
using Xunit;
using static Levels;
using static TestLevels;

public class MenuTests
{
	[Fact]
	public void PlaySurvivalAndTheFirstMapLoadTraining()
	{
		Host.Reset();
		GameMode.isSurvival = false;
		MenuGUI menu = Menu();
		Host.Frame();
		Tap(menu.PlayR);
		Tap(menu.SurvivalR);
		// The second tap lands where the first map's button shows once survival is picked, and
		// that map is expected to load Training.
		Tap(menu.SurvivalR);
		Assert.True(GameMode.isSurvival);
		Assert.Equal("Training", Application.loadedLevelName);
	}

	[Fact]
	public void SplashShowsBothImagesWithFadesThenLoadsMenu()
	{
		Host.Reset();
		Splash();
		Host.Run(3.9f);
		// Until 3.9 seconds only the first image shows, and by 5 seconds a fade texture at alpha
		// 0.4 covers it. The Menu level loads by 11.1 seconds but not yet at 10.5.
		Assert.Equal(new[] { "texture background (0, 0, 1280, 800)" }, Host.Drawn);
		Host.Run(1.1f);
		// The trailing space keeps background2 from matching.
		Assert.True(Drew("texture background ") && Drew("texture fadeTexture (0, 0, 1280, 800) alpha 0.4"));
		Host.Run(1.5f);
		Assert.True(Drew("texture background2") && Drew("texture fadeTexture"));
		Host.Run(2f);
		Assert.Equal(new[] { "texture background2 (0, 0, 1280, 800)" }, Host.Drawn);
		Host.Run(2f);
		Assert.True(Drew("texture fadeTexture"));
		Assert.Equal("", Application.loadedLevelName);
		Host.Run(0.6f);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void ModePanelShowsTotalsAndTurboClearsSurvivalThenAMapLoads()
	{
		Host.Reset();
		PlayerPrefs.SetInt("Scores", 120);
		PlayerPrefs.SetInt("waves", 7);
		GameMode.isSurvival = true;
		MenuGUI menu = Menu();
		Host.Frame();
		Tap(menu.PlayR);
		Assert.True(Drew("label \"120\"") && Drew("label \"Total Score\"") && Drew("label \"7\"") && Drew("label \"Wave lived\""));
		Tap(menu.Locked2R);
		Assert.True(GameMode.isTurbo);
		Assert.False(GameMode.isSurvival);
		Tap(menu.LockedR);
		Assert.True(menu.isLoading);
		Assert.Equal("Level3", Application.loadedLevelName);
		// Each of the three taps, Play, turbo and the map, plays one click.
		Assert.Equal(3, Host.Log.FindAll(l => l == "PlayOneShot click").Count);
	}

	[Fact]
	public void FirstStoryMissionShowsObjectivesAndLoadsChapter1()
	{
		Host.Reset();
		MenuGUI menu = Menu();
		Host.Frame();
		Tap(menu.PlayR);
		Tap(menu.LockedR);
		Tap(menu.SurvivalR);
		Assert.True(menu.briefing);
		Assert.Equal("Chapter1", Application.loadedLevelName);
	}

	[Fact]
	public void LaterMissionsNeedTheOneBeforeCompleted()
	{
		foreach (var mission in new[] { new { key = "Mission1", level = "Chapter2", prompt = "FIRST" }, new { key = "Mission2", level = "Snipe", prompt = "SECOND" } })
		{
			// Each round resets the host, so the key saved in the first round can't affect the
			// second.
			Host.Reset();
			MenuGUI menu = Menu();
			menu.isMain = false;
			menu.showMission = true;
			// Locked2R loads Chapter2 and needs Mission1 completed; LockedR loads Snipe and needs
			// Mission2. Each refusal names the mission still missing.
			Rect button = mission.key == "Mission1" ? menu.Locked2R : menu.LockedR;
			Host.Frame();
			Tap(button);
			Assert.True(Drew("label \"YOU NEED TO COMPLETE " + mission.prompt + " MISSION\""));
			PlayerPrefs.SetString(mission.key, "Completed");
			Tap(button);
			Assert.Equal(mission.level, Application.loadedLevelName);
		}
	}

	[Fact]
	public void ArmoryButtonsSetTheirWeaponIndexAndWeaponManagerOutlivesALoad()
	{
		Host.Reset();
		MenuGUI menu = Menu();
		Host.Frame();
		Tap(menu.ArmoryR);
		Rect[] buttons = { menu.SGr, menu.AEKr, menu.AKSr, menu.AUGr, menu.G3r, menu.G36Cr };
		for (int i = 0; i < buttons.Length; i++)
		{
			// The flags are put back before each tap, since every weapon button leaves the armory
			// for the play panel.
			menu.isPlay = false;
			menu.isArmory = true;
			Tap(buttons[i]);
			Assert.Equal(i, WeaponManager.PlayerIndex);
			Assert.True(menu.isPlay && !menu.isArmory);
		}
		Application.LoadLevel("Training");
		Host.Frame();
		Assert.NotNull(GameObject.Find("WeaponManager"));
		Assert.Null(GameObject.Find("Main Camera"));
	}

	[Fact]
	public void SensitivityIsSavedOnlyByMainMenuAndReadBackAtStart()
	{
		Host.Reset();
		MenuGUI menu = Menu();
		Host.Frame();
		Assert.Equal(2.8f, menu.Sensitivity);
		Tap(menu.settingsR);
		// A click a third of the way along the slider is expected to give 3. The value stays
		// unsaved until the Main Menu button writes it.
		Host.Click(menu.slider.x + menu.slider.width / 3, menu.slider.y + 20);
		Host.Frame();
		Assert.Equal(3f, menu.Sensitivity, 3);
		Assert.False(PlayerPrefs.HasKey("Sensitivity"));
		Tap(menu.MainMenuR);
		Assert.True(menu.isMain);
		Assert.Equal(3f, PlayerPrefs.GetFloat("Sensitivity"), 3);
		MenuGUI next = Menu();
		Host.Frame();
		Assert.Equal(3f, next.Sensitivity, 3);
	}

	[Fact]
	public void BackKeyPausesOnAndroidAndThePanelsButtonsAndLinksWork()
	{
		Host.Reset();
		Application.platform = RuntimePlatform.Android;
		MenuGUI menu = Menu();
		Host.Frame();
		Tap(menu.MoreR);
		Tap(menu.balloonR);
		Assert.Equal(2, Host.Log.FindAll(l => l.StartsWith("OpenURL https://")).Count);
		Tap(menu.PlayR);
		Host.Keys.Add(KeyCode.Escape);
		// Escape held for 0.1 seconds on the play panel goes back to the main panel without
		// pausing; one press on the main panel pauses.
		Host.Run(0.1f);
		Host.Keys.Clear();
		Host.Frame();
		Assert.True(menu.isMain && !menu.isPlay && !menu.showPause);
		Host.Keys.Add(KeyCode.Escape);
		Host.Frame();
		Host.Keys.Clear();
		Assert.True(menu.showPause && !menu.isMain);
		Tap(menu.ResumeR);
		Assert.True(menu.isMain && !menu.showPause);
		menu.isMain = false;
		menu.showPause = true;
		Tap(menu.QuitR);
		Assert.Contains("Quit", Host.Log);
	}
}
