/*
 * Draws the game-over and pause overlays on a 1280x800 virtual canvas scaled to the screen, and
 * freezes game time while either is shown. Update copies this run's kill and headshot counts from
 * PlayerPrefs. It raises the pause flag from the PauseStatus on MSPFps_JS or from the Android back
 * key, and GameOverNow raises the game-over flag. Every button sets Time.timeScale back to 1
 * before it reloads the level or loads Menu.
 */
using UnityEngine;
using System;

[Serializable]
public class GameOver : MonoBehaviour {
	public bool show;
	public Texture2D background;
	
	public float native_width = 1280;
	public float native_height = 800;
	public ScoreManager scoreManager;
	public Rect br1 = new Rect(0,0,1280,800);
	public Rect r1 = new Rect(0,0,0,0);
	public Rect r2 = new Rect(0,0,0,0);
	public GUISkin mySkin;
	public GUIStyle RestartStyle;
	public Rect RestartR = new Rect(0,0,0,0);
	public GUIStyle ResumeStyle;
	public Rect ResumeR = new Rect(0,0,0,0);
	public GUIStyle MenuStyle;
	public Rect MenuR = new Rect(0,0,0,0);
	public Rect Menu2R = new Rect(0,0,0,0);
	public Rect Restart2R = new Rect(0,0,0,0);
	[System.NonSerialized]
	public static bool showPause = false;
	[System.NonSerialized]
	public static bool isOver = false;
	public MSPFps_JS Msp;
	public int Kills = 0;
	public int headshots = 0;
	public Rect LabelR = new Rect(0,0,0,0);
	public GUIStyle feedbackStyle;
	public Rect feedR = new Rect(0,0,0,0);
	public GUIStyle bugStyle;
	public Rect bugR = new Rect(0,0,0,0);
	public GameObject AdMobManagerFullScreen;
	
	public virtual void Start () {
isOver = false;
showPause = false;
scoreManager = (ScoreManager)GameObject.Find("ScoreManager").GetComponent("ScoreManager");
Msp = (MSPFps_JS)gameObject.GetComponent("MSPFps_JS");
AdMobManagerFullScreen = GameObject.Find("FullScreenAd");
	}
	
	public virtual void Update () {
// Headshot.Dead increments these counters during play.
Kills = PlayerPrefs.GetInt("CurrentZombies");
headshots = PlayerPrefs.GetInt("CurrentHeadshots");
if (Msp.MSPControl.PauseStatus) {
	showPause = true;
}
if (((Application.platform == RuntimePlatform.Android) && Input.GetKeyDown(KeyCode.Escape))) {
	gameObject.SendMessage("Click");
	showPause = true;
	Time.timeScale = 0;
	// MSPFps_JS is disabled so it does not run while the pause panel is up.
	GetComponent<MSPFps_JS>().enabled = false;
}
	}
	
	/// <summary>
	/// A GameOverNow message sent to this object, such as the one LabDamage sends, ends up here.
	/// </summary>
	public virtual void GameOverNow () {
isOver = true;
GetComponent<MSPFps_JS>().enabled = false;
Time.timeScale = 0;
show = true;
	}
	
	public virtual void OnGUI () {
// These scale factors map the 1280x800 layout onto the screen; on a 1920x1200 screen both are 1.5,
// so a rect at x 100 draws at 150.
float rx = (Screen.width / native_width);
float ry = (Screen.height / native_height);
GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
if (show) {
	// This is set again on every frame so that game time stays frozen while the panel shows.
	Time.timeScale = 0;
	GUI.DrawTexture(br1, background, ScaleMode.ScaleAndCrop, true, 0);
	GUI.Label(LabelR, "They are coming!", mySkin.customStyles[3]);
	GUI.Label(r1, ("Zombies Killed: " + Kills), mySkin.customStyles[4]);
	GUI.Label(r2, ("Headshots: " + headshots), mySkin.customStyles[4]);
	if (GUI.Button(Restart2R, @"", RestartStyle)) {
		gameObject.SendMessage("Click");
		// Time.timeScale persists across scene loads, so it must be reset to 1 first or the
		// reloaded level starts frozen.
		Time.timeScale = 1;
		Application.LoadLevel(Application.loadedLevel);
	}
	if (GUI.Button(feedR, @"", feedbackStyle)) {
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
	}
	if (GUI.Button(bugR, @"", bugStyle)) {
		Application.OpenURL("https://www.facebook.com/ExampleStudio");
	}
	if (GUI.Button(Menu2R, @"", MenuStyle)) {
		Time.timeScale = 1;
		gameObject.SendMessage("Click");
		Application.LoadLevel("Menu");
	}
}
if (showPause) {
	// ShowBanner is sent on every OnGUI call while paused, not just once.
	AdMobManagerFullScreen.SendMessage("ShowBanner");
	GetComponent<MSPFps_JS>().enabled = false;
	GUI.DrawTexture(br1, background, ScaleMode.ScaleAndCrop, true, 0);
	Time.timeScale = 0;
	GUI.Label(LabelR, "Paused", mySkin.customStyles[3]);
	if (GUI.Button(ResumeR, @"", ResumeStyle)) {
		gameObject.SendMessage("Click");
		Time.timeScale = 1;
		GetComponent<MSPFps_JS>().enabled = true;
		// Clearing PauseStatus matters, because otherwise Update would set showPause again on the
		// next frame.
		Msp.MSPControl.PauseStatus = false;
		showPause = false;
	}
	if (GUI.Button(RestartR, @"", RestartStyle)) {
		gameObject.SendMessage("Click");
		Time.timeScale = 1;
		Msp.MSPControl.PauseStatus = false;
		showPause = false;
		Application.LoadLevel(Application.loadedLevel);
	}
	if (GUI.Button(MenuR, @"", MenuStyle)) {
		showPause = false;
		Time.timeScale = 1;
		AdMobManagerFullScreen.SendMessage("ShowBanner");
		gameObject.SendMessage("Click");
		Application.LoadLevel("Menu");
	}
}
	}
}
