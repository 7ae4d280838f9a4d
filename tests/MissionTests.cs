/*
 * Checks the mission scripts: the key pickup, the exit, the closing and story screens, and 3D
 * buttons pressed by mouse or touch. Trigger messages are sent by hand with a tagged collider from
 * Body, and Host.Run advances time for the timed steps.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Levels;
using static TestLevels;

public class MissionTests
{
	static Collider Body(string tag) { return WithSounds(new GameObject(tag) { tag = tag }).AddComponent<CapsuleCollider>(); }

	[Fact]
	public void OnlyThePlayerTakesTheKeyAndMissionControlShowsIt()
	{
		Host.Reset();
		MissionControl.KeyGot = true;
		MissionControl.Spray = 3;
		new GameObject("MissionControl").AddComponent<MissionControl>().key = Tex("keyIcon");
		GameObject key = new GameObject("Key");
		key.AddComponent<KeyCollect>();
		Host.Frame();
		// The first frame clears the key flag and Spray set before it, so no key icon is drawn.
		Assert.False(MissionControl.KeyGot || Drew("texture keyIcon"));
		Assert.Equal(0, MissionControl.Spray);
		// A zombie's collider doesn't take the key. Only one tagged Player does, which plays the
		// collect clip, shows the icon and destroys the key.
		key.SendMessage("OnTriggerEnter", Body("Zombie"));
		Host.Frame();
		Assert.True(key && !MissionControl.KeyGot);
		key.SendMessage("OnTriggerEnter", Body("Player"));
		Host.Frame();
		Assert.True(MissionControl.KeyGot && Drew("texture keyIcon"));
		Assert.Contains("PlayOneShot collect", Host.Log);
		Assert.False(key);
	}

	[Fact]
	public void PlayerWithTheKeyCompletesTheMissionAfterAFade()
	{
		Host.Reset();
		Fade fade = Camera().AddComponent<Fade>();
		MissionComplete exit = new GameObject("Exit").AddComponent<MissionComplete>();
		exit.GuiSkin = Skin();
		MissionControl.KeyGot = true;
		exit.SendMessage("OnTriggerEnter", Body("Player"));
		Host.Frame();
		Assert.True(Drew("label \"MISSION COMPLETE\""));
		// One second in, the fade has started and Mission1 isn't saved yet. By three seconds it is
		// saved as Completed and descriptions loads.
		Host.Run(1);
		Assert.Equal(1, fade.fadeDir);
		Assert.Contains("fadeOut Called", Host.Log);
		Assert.False(PlayerPrefs.HasKey("Mission1"));
		Host.Run(2);
		Assert.Equal("Completed", PlayerPrefs.GetString("Mission1"));
		Assert.Equal("descriptions", Application.loadedLevelName);
	}

	[Fact]
	public void WithoutTheKeyTheExitAsksForOneUntilThePlayerLeaves()
	{
		Host.Reset();
		MissionComplete exit = new GameObject("Exit").AddComponent<MissionComplete>();
		exit.GuiSkin = Skin();
		MissionControl.KeyGot = false;
		Collider player = Body("Player");
		exit.SendMessage("OnTriggerEnter", player);
		Host.Run(4);
		Assert.True(Drew("label \"YOU NEED A KEY\""));
		// The prompt still shows four seconds on, and leaving the trigger clears it without
		// loading a level.
		exit.SendMessage("OnTriggerExit", player);
		Host.Frame();
		Assert.Empty(Host.Drawn);
		Assert.Equal("", Application.loadedLevelName);
	}

	[Fact]
	public void MissionCompleteScreensMenuButtonLoadsMenu()
	{
		Host.Reset();
		LastGUI last = Camera().AddComponent<LastGUI>();
		last.GuiSkin = Skin();
		last.MenuR = new Rect(491, 600, 297, 96);
		Tap(last.MenuR);
		Assert.Contains("PlayOneShot click", Host.Log);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void StoryShowsOneGroupOfPanelsAtATimeThenLoadsChapter1()
	{
		Host.Reset();
		StoryGUI story = new GameObject("Story").AddComponent<StoryGUI>();
		foreach (string panel in new[] { "FirstScene", "SecScene", "SecScene2", "SecScene3", "SecScene4", "SecScene5" })
			typeof(StoryGUI).GetField(panel).SetValue(story, Tex(panel));
		// The trailing space keeps SecScene from matching SecScene2 to SecScene5.
		System.Func<string> shown = () => string.Join(",", new[] { "FirstScene", "SecScene", "SecScene3" }.Where(p => Drew("texture " + p + " ")));
		// FirstScene is expected at 2.9 seconds, SecScene at 5.9, SecScene3 at 7.5, and Chapter1
		// loaded by 9.1.
		Host.Run(2.9f);
		Assert.Equal("FirstScene", shown());
		Host.Run(3);
		Assert.Equal("SecScene", shown());
		Host.Run(1.6f);
		Assert.Equal("SecScene3", shown());
		Assert.Equal("", Application.loadedLevelName);
		Host.Run(1.6f);
		Assert.Equal("Chapter1", Application.loadedLevelName);
	}

	[Fact]
	public void ThreeDButtonsClickOrTouchReachTheCameraByName()
	{
		Host.Reset();
		iSnipeGUI shop = Shop();
		shop.transform.position = new Vector3(0, 0, -10);
		InputManagerJS input = shop.gameObject.AddComponent<InputManagerJS>();
		new GameObject("GUIManager").AddComponent<GUIManagerJS>();
		GameObject button = new GameObject("MainMenu");
		button.AddComponent<CapsuleCollider>();
		button.transform.position = new Vector3(2, 2, 0);
		foreach (bool touch in new[] { false, true })
		{
			input.useTouch = touch;
			shop.isMain = false;
			shop.isOptions = true;
			Host.Log.Clear();
			Host.Click(100, 100);
			Host.Run(0.05f);
			Assert.True(shop.isOptions && !Host.Log.Contains("PlayOneShot click"));
			// Click takes GUI coordinates counted from the top, while a touch is counted from the
			// bottom, so y 240 and y 560 are one spot on the 800-high screen.
			if (touch) Host.Touches.Add(new Touch { phase = TouchPhase.Began, position = new Vector2(800, 560) });
			else Host.Click(800, 240);
			Host.Frame();
			Assert.Contains("PlayOneShot click", Host.Log);
			Assert.False(shop.isMain);
			// The button acts on release. The press only plays the click, and the touch's end, or
			// the following frame for the mouse, returns the shop to its main panel.
			if (touch) Host.Touches.Add(new Touch { phase = TouchPhase.Ended, position = new Vector2(800, 560) });
			Host.Frame();
			Assert.True(shop.isMain && !shop.isOptions);
		}
	}
}
