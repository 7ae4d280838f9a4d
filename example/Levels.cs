// The levels the example builds in code, as Unity would load them from their scene files (which
// are not written here): the objects, their components and the values an inspector would hold.
// Art is a blank placeholder named after its field.
using System.Reflection;
using UnityEngine;

public static class Levels
{
	public static Texture2D Tex(string name) { return new Texture2D(1, 1) { name = name }; }

	/// <summary>A skin with the six custom styles the scripts index.</summary>
	public static GUISkin Skin()
	{
		var skin = new GUISkin { customStyles = new GUIStyle[6] };
		for (int i = 0; i < 6; i++) skin.customStyles[i] = new GUIStyle { name = "custom" + i };
		return skin;
	}

	/// <summary>Gives each style and texture field a blank placeholder named after the field.</summary>
	public static T Placeholders<T>(T component) where T : Component
	{
		foreach (FieldInfo f in typeof(T).GetFields())
		{
			if (f.FieldType == typeof(GUIStyle)) f.SetValue(component, new GUIStyle { name = f.Name });
			else if (f.FieldType == typeof(Texture2D)) f.SetValue(component, Tex(f.Name));
		}
		return component;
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

	/// <summary>The splash level: its two images on the camera, with Fade drawn over them.</summary>
	public static splash Splash()
	{
		GameObject camera = Camera();
		splash splash = Placeholders(camera.AddComponent<splash>());
		Placeholders(camera.AddComponent<Fade>());
		return splash;
	}

	/// <summary>The menu level: MenuGUI on the camera laid out on the 1280x800 screen, and the
	/// WeaponManager object.</summary>
	public static MenuGUI Menu()
	{
		GameObject camera = Camera();
		MenuGUI menu = Placeholders(camera.AddComponent<MenuGUI>());
		Placeholders(camera.AddComponent<Fade>());
		new GameObject("WeaponManager").AddComponent<WeaponManager>();
		menu.GuiSkin = Skin();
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
		menu.slider = new Rect(340, 400, 600, 40);
		menu.MainMenuR = new Rect(491, 600, 297, 96);
		return menu;
	}
}
