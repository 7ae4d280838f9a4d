/*
 * Runs the front-end menu with immediate-mode GUI, using a set of boolean screen flags that OnGUI
 * checks one after another on each call. Buttons move between screens by clearing one flag and
 * setting another. Some also write static choices that other scripts read, such as the GameMode
 * flags and WeaponManager.PlayerIndex, before loading a scene by name. Start loads the saved
 * score, wave count and sensitivity from PlayerPrefs, and the settings screen writes sensitivity
 * back. The flag checks are separate ifs, not else-ifs, so a screen turned on by an earlier block
 * is drawn later in the same pass.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuGUI : MonoBehaviour
{
	/// <summary>
	/// Default layout values. Serialized Inspector values for these public fields replace them when
	/// the component loads. The button rects start at the screen's bottom-right corner, so a button
	/// left unset draws outside the view.
	/// </summary>
	public MenuGUI()
	{
		this.native_width = 1280;
		this.native_height = 800;
		this.MSPControl = new MSP();
		this.r1 = new Rect(0, 0, 1600, 900);
		this.r2 = new Rect(0, 0, 1600, 900);
		this.r3 = new Rect(0, 0, 1600, 900);
		this.r4 = new Rect(0, 0, 1600, 900);
		this.r5 = new Rect(0, 0, 1600, 900);
		this.PlayR = new Rect(Screen.width, Screen.height, 297, 96);
		this.MoreR = new Rect(Screen.width, Screen.height, 297, 96);
		this.ArmoryR = new Rect(Screen.width, Screen.height, 297, 96);
		this.SurvivalR = new Rect(Screen.width, Screen.height, 297, 96);
		this.LockedR = new Rect(Screen.width, Screen.height, 297, 96);
		this.Locked2R = new Rect(Screen.width, Screen.height, 297, 96);
		this.LabelR = new Rect(511, 180, 50, 50);
		this.Label2R = new Rect(511, 180, 50, 50);
		this.LoadingR = new Rect(511, 180, 50, 50);
		// Only the main screen is on at start; every other screen flag stays false until a button
		// sets it.
		this.isMain = true;
		this.ResumeR = new Rect(Screen.width, Screen.height, 297, 96);
		this.QuitR = new Rect(Screen.width, Screen.height, 297, 96);
		// br1 is as wide as the 1280-unit native canvas and starts 31 units down; it is the pause
		// screen's backdrop.
		this.br1 = new Rect(0, 31.0f, this.native_width, 776);
		this.AKSr = new Rect(0, 0, 0, 0);
		this.G3r = new Rect(0, 0, 0, 0);
		this.SGr = new Rect(0, 0, 0, 0);
		this.G36Cr = new Rect(0, 0, 0, 0);
		this.AEKr = new Rect(0, 0, 0, 0);
		this.AUGr = new Rect(0, 0, 0, 0);
		this.MoreWeaponR = new Rect(0, 0, 0, 0);
		this.Elementr1 = new Rect(0, 0, 0, 0);
		this.NoteR = new Rect(0, 0, 0, 0);
		this.ObjectiveR = new Rect(0, 0, 0, 0);
		this.settingsR = new Rect(0, 0, 0, 0);
		// 2.8 is also the fallback Start uses when no sensitivity has been saved.
		this.Sensitivity = 2.8f;
		this.slider = new Rect(0, 0, 0, 0);
		this.MainMenuR = new Rect(0, 0, 0, 0);
		this.balloonR = new Rect(0, 0, 0, 0);
	}

	public void Start()
	{
		// GetInt returns 0 for a key that has never been saved, so a first run shows a score of 0
		// and 0 waves.
		this.waves = PlayerPrefs.GetInt("waves");
		this.Scores = PlayerPrefs.GetInt("Scores");
		// Read only once here. Changes made on the settings screen live in the field and are saved
		// only when that screen is left.
		this.Sensitivity = ((!PlayerPrefs.HasKey("Sensitivity")) ? 2.8f : PlayerPrefs.GetFloat("Sensitivity"));
	}

	public void Update()
	{
	}

	public void OnGUI()
	{
		// Rects are laid out for a 1280x800 canvas and scaled per axis to the real screen. For a
		// 1920x1200 screen, sx = sy = 1.5, so LabelR at (511,180) draws at (766.5,270). Because
		// width and height scale separately, other aspect ratios stretch the layout.
		float sx = Screen.width / this.native_width;
		float sy = Screen.height / this.native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(sx, sy, 1f));
		if (this.isMain)
		{
			GUI.DrawTexture(this.r1, this.background, ScaleMode.ScaleToFit, true, 0f);
			GUI.DrawTexture(this.Elementr1, this.backgroundElement, ScaleMode.ScaleToFit, true, 0f);
			// These buttons carry no text; their whole look comes from the assigned GUIStyle.
			if (GUI.Button(this.balloonR, string.Empty, this.balloonStyle))
			{
				Application.OpenURL("https://apps.example/details?id=com.example.balloongame");
			}
			if (GUI.Button(this.settingsR, string.Empty, this.SettingsStyle))
			{
				// Navigation buttons send "Click" to the main camera's components as well as
				// switching flags.
				Camera.main.SendMessage("Click");
				this.isMain = false;
				this.isSettings = true;
			}
			if (GUI.Button(this.PlayR, string.Empty, this.PlayStyle))
			{
				Camera.main.SendMessage("Click");
				this.isMain = false;
				this.isPlay = true;
			}
			if (GUI.Button(this.MoreR, string.Empty, this.MoreStyle))
			{
				Camera.main.SendMessage("Click");
				Application.OpenURL("https://apps.example/developer?id=Example+Studio");
			}
			if (GUI.Button(this.ArmoryR, string.Empty, this.ArmoryStyle))
			{
				this.isArmory = true;
				this.isMain = false;
				Camera.main.SendMessage("Click");
			}
			// On Android the back key opens the pause screen from the main menu rather than
			// leaving the app directly.
			if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
			{
				Camera.main.SendMessage("Click");
				this.isMain = false;
				this.showPause = true;
			}
		}
		// Play screen: shows the stored score and wave count with their captions, and offers three
		// mode buttons.
		if (this.isPlay)
		{
			GUI.DrawTexture(this.r1, this.background, ScaleMode.ScaleToFit, true, 0f);
			GUI.DrawTexture(this.r2, this.ScoreBackground, ScaleMode.ScaleToFit, true, 0f);
			GUI.DrawTexture(this.r3, this.ScoreBackground, ScaleMode.ScaleToFit, true, 0f);
			GUI.Label(this.r2, this.Scores.ToString(), this.GuiSkin.customStyles[1]);
			GUI.Label(this.r4, "Total Score", this.GuiSkin.customStyles[1]);
			GUI.Label(this.r3, this.waves.ToString(), this.GuiSkin.customStyles[1]);
			GUI.Label(this.r5, "Wave lived", this.GuiSkin.customStyles[1]);
			GUI.Label(this.LabelR, "SELECT GAME MODE", this.GuiSkin.customStyles[0]);
			if (GUI.Button(this.SurvivalR, string.Empty, this.SurvivalStyle))
			{
				// The two static mode flags are always set as a pair, so exactly one of isSurvival
				// and isTurbo ends up true.
				GameMode.isTurbo = false;
				GameMode.isSurvival = true;
				this.isMap = true;
				this.isPlay = false;
				Camera.main.SendMessage("Click");
			}
			// This slot uses StoryStyle and leads to the mission list instead of the map list.
			if (GUI.Button(this.LockedR, string.Empty, this.StoryStyle))
			{
				Camera.main.SendMessage("Click");
				this.isPlay = false;
				this.showMission = true;
			}
			if (GUI.Button(this.Locked2R, string.Empty, this.TurboStyle))
			{
				GameMode.isSurvival = false;
				GameMode.isTurbo = true;
				this.isMap = true;
				this.isPlay = false;
				Camera.main.SendMessage("Click");
			}
			// The back key on this screen returns to the main menu, not to pause.
			if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
			{
				Camera.main.SendMessage("Click");
				this.isMain = true;
				this.isPlay = false;
			}
		}
		// Pause screen, reached through the back key. Resume clears MSPControl.PauseStatus and
		// goes back to the main menu; Quit closes the application.
		if (this.showPause)
		{
			GUI.DrawTexture(this.br1, this.background, ScaleMode.ScaleToFit, true, 0f);
			if (GUI.Button(this.ResumeR, string.Empty, this.ResumeStyle))
			{
				this.MSPControl.PauseStatus = false;
				Camera.main.SendMessage("Click");
				this.isMain = true;
				this.isPlay = false;
				this.showPause = false;
			}
			if (GUI.Button(this.QuitR, string.Empty, this.QuitStyle))
			{
				Application.Quit();
			}
		}
		// isLoading is set just before a map scene load and is never cleared here, so this screen
		// stays up until the scene changes.
		if (this.isLoading)
		{
			GUI.DrawTexture(this.r1, this.background, ScaleMode.ScaleToFit, true, 0f);
			GUI.DrawTexture(this.r1, this.instruction, ScaleMode.ScaleToFit, true, 0f);
			GUI.Label(this.LoadingR, "LOADING...! PLEASE WAIT", this.GuiSkin.customStyles[0]);
		}
		if (this.isArmory)
		{
			// GetKey is true on every frame the key is held, but isArmory is cleared on the first
			// such frame, so this block runs once per press.
			if (Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape))
			{
				Camera.main.SendMessage("Click");
				this.isArmory = false;
				this.showPause = true;
			}
			GUI.DrawTexture(this.r1, this.background, ScaleMode.ScaleToFit, true, 0f);
			// Each weapon button stores a fixed index from 0 to 5 in WeaponManager.PlayerIndex,
			// then opens the play screen so a mode can be picked.
			if (GUI.Button(this.SGr, this.SG, this.ComboStyle))
			{
				WeaponManager.PlayerIndex = 0;
				Camera.main.SendMessage("Click");
				this.isArmory = false;
				this.isPlay = true;
			}
			if (GUI.Button(this.AEKr, this.AEK, this.ComboStyle))
			{
				WeaponManager.PlayerIndex = 1;
				Camera.main.SendMessage("Click");
				this.isArmory = false;
				this.isPlay = true;
			}
			if (GUI.Button(this.AKSr, this.AKS, this.ComboStyle))
			{
				WeaponManager.PlayerIndex = 2;
				Camera.main.SendMessage("Click");
				this.isArmory = false;
				this.isPlay = true;
			}
			if (GUI.Button(this.AUGr, this.AUG, this.ComboStyle))
			{
				WeaponManager.PlayerIndex = 3;
				Camera.main.SendMessage("Click");
				this.isArmory = false;
				this.isPlay = true;
			}
			if (GUI.Button(this.G3r, this.G3, this.ComboStyle))
			{
				WeaponManager.PlayerIndex = 4;
				Camera.main.SendMessage("Click");
				this.isArmory = false;
				this.isPlay = true;
			}
			if (GUI.Button(this.G36Cr, this.G36C, this.ComboStyle))
			{
				WeaponManager.PlayerIndex = 5;
				Camera.main.SendMessage("Click");
				this.isArmory = false;
				this.isPlay = true;
			}
			GUI.Label(this.MoreWeaponR, "SELECT PRIMARY WEAPON", this.GuiSkin.customStyles[0]);
		}
		if (this.isMap)
		{
			if (Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape))
			{
				Camera.main.SendMessage("Click");
				this.isMap = false;
				this.showPause = true;
			}
			GUI.DrawTexture(this.r1, this.background, ScaleMode.ScaleToFit, true, 0f);
			GUI.Label(this.LabelR, "SELECT MAP", this.GuiSkin.customStyles[0]);
			// The map buttons reuse the mode screen's three rects. Each one picks a scene by name
			// and switches to the loading screen.
			if (GUI.Button(this.SurvivalR, string.Empty, this.RangeStyle))
			{
				this.isLoading = true;
				this.isMap = false;
				Camera.main.SendMessage("Click");
				Application.LoadLevel("Training");
			}
			if (GUI.Button(this.LockedR, string.Empty, this.Maze))
			{
				this.isLoading = true;
				this.isMap = false;
				Camera.main.SendMessage("Click");
				Application.LoadLevel("Level3");
			}
			if (GUI.Button(this.Locked2R, string.Empty, this.HauntedStyle))
			{
				this.isLoading = true;
				this.isMap = false;
				Camera.main.SendMessage("Click");
				Application.LoadLevel("Level2");
			}
		}
		if (this.showMission)
		{
			GUI.DrawTexture(this.r1, this.background, ScaleMode.ScaleToFit, true, 0f);
			GUI.Label(this.LabelR, "SELECT MISSION", this.GuiSkin.customStyles[0]);
			// The first mission is always open. The other two check completion strings saved in
			// PlayerPrefs.
			if (GUI.Button(this.SurvivalR, string.Empty, this.missionStyle))
			{
				this.briefing = true;
				this.showMission = false;
				Camera.main.SendMessage("Click");
				Application.LoadLevel("Chapter1");
			}
			// The middle slot needs "Mission2" to be "Completed" and then loads "Snipe". Otherwise
			// Prompt names the missing mission and the list stays open.
			if (GUI.Button(this.LockedR, string.Empty, this.LockedStyle))
			{
				Camera.main.SendMessage("Click");
				if (PlayerPrefs.GetString("Mission2") == "Completed")
				{
					this.briefing3 = true;
					this.showMission = false;
					Application.LoadLevel("Snipe");
				}
				else
				{
					this.Prompt = "YOU NEED TO COMPLETE SECOND MISSION";
				}
			}
			// The right slot needs "Mission1", which MissionComplete saves when its mission ends.
			if (GUI.Button(this.Locked2R, string.Empty, this.missionStyle2))
			{
				Camera.main.SendMessage("Click");
				if (PlayerPrefs.GetString("Mission1") == "Completed")
				{
					this.briefing2 = true;
					this.showMission = false;
					Application.LoadLevel("Chapter2");
				}
				else
				{
					this.Prompt = "YOU NEED TO COMPLETE FIRST MISSION";
				}
			}
			// Shows the last locked-mission message; nothing here clears Prompt afterwards.
			GUI.Label(this.NoteR, this.Prompt, this.GuiSkin.customStyles[4]);
		}
		// Briefing flags are set right before a mission scene load, and nothing here clears them,
		// so the objectives text stays up until the scene changes.
		if (this.briefing)
		{
			GUI.DrawTexture(this.r1, this.background, ScaleMode.ScaleToFit, true, 0f);
			GUI.Label(this.LabelR, "OBJECTIVES", this.GuiSkin.customStyles[0]);
			GUI.Label(this.ObjectiveR, "- EXPLORE THE AREA AND FIND KEY\n\n - REACH THE DR. SMITH'S LAB\n\n - SURVIVE", this.GuiSkin.customStyles[5]);
		}
		if (this.briefing2)
		{
			GUI.DrawTexture(this.r1, this.background, ScaleMode.ScaleToFit, true, 0f);
			GUI.Label(this.LabelR, "OBJECTIVES", this.GuiSkin.customStyles[0]);
			GUI.Label(this.ObjectiveR, "- FIND INFECTED AREAS NEAR LAB\n\n - SPRAY MEDICINE ON INFECTED AREAS\n\n - PROTECT THE LAB\n\n - SURVIVE", this.GuiSkin.customStyles[5]);
		}
		if (this.briefing3)
		{
			GUI.DrawTexture(this.r1, this.background, ScaleMode.ScaleToFit, true, 0f);
			GUI.Label(this.LabelR, "OBJECTIVES", this.GuiSkin.customStyles[0]);
			GUI.Label(this.ObjectiveR, "- PROTECT DOCTOR SMITH\n\n - KILL ALL ZOMBIES\n\n - USE SNIPER TO ASSIST DR SMITH\n\n - DO NOT KILL DR SMITH.", this.GuiSkin.customStyles[5]);
		}
		if (this.isSettings)
		{
			GUI.DrawTexture(this.r1, this.background, ScaleMode.ScaleToFit, true, 0f);
			GUI.Label(this.LabelR, "SENSITIVITY SETTINGS", this.GuiSkin.customStyles[0]);
			// Sets the skin so the slider below draws with GuiSkin's slider styles.
			GUI.skin = this.GuiSkin;
			// The slider runs from 0 to 9, and the label beside it shows the raw float.
			this.Sensitivity = GUI.HorizontalSlider(this.slider, this.Sensitivity, 0f, 9f);
			GUI.Label(this.Label2R, "SENSITIVITY : " + this.Sensitivity, this.GuiSkin.customStyles[5]);
			if (GUI.Button(this.MainMenuR, string.Empty, this.MainMenuStyle))
			{
				Camera.main.SendMessage("Click");
				// Sensitivity is saved only here, when this button returns to the main menu.
				PlayerPrefs.SetFloat("Sensitivity", this.Sensitivity);
				this.isSettings = false;
				this.isMain = true;
			}
		}
	}

	public float native_width;

	public float native_height;

	/// <summary>
	/// Created in the constructor. Only its PauseStatus is touched, when Resume is pressed.
	/// </summary>
	public MSP MSPControl;

	public Texture2D background;

	public Texture2D instruction;

	public Texture2D ScoreBackground;

	public Rect r1;

	public Rect r2;

	public Rect r3;

	public Rect r4;

	public Rect r5;

	public Rect PlayR;

	public Rect MoreR;

	public Rect ArmoryR;

	public Rect SurvivalR;

	public Rect LockedR;

	public Rect Locked2R;

	public Rect LabelR;

	public Rect Label2R;

	public Rect LoadingR;

	public GUIStyle PlayStyle;

	public GUIStyle MoreStyle;

	public GUIStyle ArmoryStyle;

	public GUIStyle SurvivalStyle;

	public GUIStyle TurboStyle;

	public GUIStyle LockedStyle;

	public GUIStyle HauntedStyle;

	public GUIStyle RangeStyle;

	public GUIStyle StoryStyle;

	public GUIStyle Maze;

	public GUISkin GuiSkin;

	/// <summary>
	/// Screen flags: OnGUI draws every block whose flag is true.
	/// </summary>
	public bool isMain;

	public bool isPlay;

	public bool isLoading;

	public bool isArmory;

	public bool isMap;

	/// <summary>
	/// waves and Scores are loaded in Start from PlayerPrefs and are only displayed here.
	/// </summary>
	public int waves;

	public int Scores;

	public bool showPause;

	public GUIStyle ResumeStyle;

	public Rect ResumeR;

	public GUIStyle QuitStyle;

	public Rect QuitR;

	public Rect br1;

	public Rect AKSr;

	public Texture2D AKS;

	public Rect G3r;

	public Texture2D G3;

	public Rect SGr;

	public Texture2D SG;

	public Rect G36Cr;

	public Texture2D G36C;

	public Rect AEKr;

	public Texture2D AEK;

	public Rect AUGr;

	public Texture2D AUG;

	public Rect MoreWeaponR;

	public Texture2D backgroundElement;

	public GUIStyle ComboStyle;

	public Rect Elementr1;

	public bool showMission;

	public GUIStyle missionStyle;

	public GUIStyle missionStyle2;

	public Rect NoteR;

	public bool briefing;

	public bool briefing2;

	public bool briefing3;

	public Rect ObjectiveR;

	public GUIStyle SettingsStyle;

	public Rect settingsR;

	public bool isSettings;

	public float Sensitivity;

	public Rect slider;

	public Rect MainMenuR;

	public GUIStyle MainMenuStyle;

	/// <summary>
	/// Message for a locked mission, shown in NoteR on the mission screen.
	/// </summary>
	public string Prompt;

	public Rect balloonR;

	public GUIStyle balloonStyle;
}
