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

	/// <summary>The main camera, tagged MainCamera, with its AudioSource.</summary>
	public static GameObject Camera()
	{
		var go = new GameObject("Main Camera") { tag = "MainCamera" };
		go.AddComponent<Camera>();
		go.AddComponent<AudioSource>();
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

	/// <summary>A click at the middle of a rect of the 1280x800 layout, and the frame that sees it.</summary>
	public static void Tap(Rect r)
	{
		Host.Click(r.x + r.width / 2, r.y + r.height / 2);
		Host.Frame();
	}
}
