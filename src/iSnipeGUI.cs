/*
 * Runs the main menu as a set of screen flags (main, play, store, zombies, options), drawn in a
 * 1280x800 layout scaled to the screen. Main-screen buttons clear isMain, set one other flag, and
 * activate the gun or zombie manager where that screen needs it. Back deactivates both managers,
 * and MainMenu restores the main screen. Sensitivity is loaded in Start and saved to PlayerPrefs
 * when leaving options.
 */
using System;
using UnityEngine;

[System.Serializable]
public class iSnipeGUI : MonoBehaviour
{
	public float native_width = 1280;
	public float native_height = 800;
	public Texture2D background;
	public Texture2D Plainbackground;
	public Texture2D MoneyTag;
	public GUIStyle PlayStyle;
	public GUIStyle SnipersStyle;
	public GUIStyle ZombiesStyle;
	public GUIStyle OptionsStyle;
	public GUIStyle NextStyle;
	public GUIStyle PrevStyle;
	public GUIStyle BackStyle;
	public GUIStyle ExitStyle;
	public Rect PlayR;
	public Rect SniperR = new Rect (0, 0, 269, 95);
	public Rect ZombiesR = new Rect (0, 0, 269, 95);
	public Rect OptionsR = new Rect (0, 550, 269, 95);
	public Rect NextR;
	public Rect PrevR;
	public Rect MoneyTagR;
	public Rect MoneyR;
	public Rect BackR;
	public Rect slider;
	public Rect LabelR = new Rect (511, 180, 50, 50);
	public Rect Label2R = new Rect (511, 180, 50, 50);
	public Rect ZombiesLabel;
	public Rect HeadshotsLabel;
	public Rect PlayButtonR;
	public bool isMain = true;
	public bool isPlay;
	public bool isStore;
	public bool isZombies;
	public bool isOptions;
	public bool show;
	public GameObject gunManager;
	public GameObject zombieManager;
	public GUISkin mySkin;
	static public int myMoney;
	public float Sensitivity = 2.8f;

	public void Start (){
		// Keeps the screen awake and sets timeScale to 1, whatever it was before this scene
		// loaded.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Time.timeScale = 1;
		if (PlayerPrefs.HasKey ("Sensitivity"))
			Sensitivity = PlayerPrefs.GetFloat ("Sensitivity");
		else
			Sensitivity = 2.8f;
	}
	public void Update (){
	}
	public void OnGUI (){
		float scale_x = Screen.width / native_width;
		float scale_y = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (scale_x, scale_y, 1));
		if (isMain) {
			GUI.DrawTexture (new Rect (0, 0, 1280, 800), background, ScaleMode.ScaleToFit);
			if (GUI.Button (PlayR, "", PlayStyle)) {
				Camera.main.SendMessage ("Click");
				isMain = false;
				isPlay = true;
			}
			// BackR is shared: on the main screen this rect quits the application, and on every
			// other screen it is the Back button.
			if (GUI.Button (BackR, "", ExitStyle))
				Application.Quit ();
			if (GUI.Button (SniperR, "", SnipersStyle)) {
				Camera.main.SendMessage ("Click");
				isMain = false;
				isStore = true;
				gunManager.SetActive (true);
			}
			if (GUI.Button (ZombiesR, "", ZombiesStyle)) {
				Camera.main.SendMessage ("Click");
				isMain = false;
				isZombies = true;
				zombieManager.SetActive (true);
			}
			if (GUI.Button (OptionsR, "", OptionsStyle)) {
				Camera.main.SendMessage ("Click");
				isOptions = true;
				isMain = false;
			}
		}
		if (isStore) {
			if (GUI.Button (NextR, "", NextStyle)) {
				// Paging is sent as fwd and Back messages, so components on the gun manager do the
				// actual paging.
				gunManager.SendMessage ("fwd");
				Camera.main.SendMessage ("Click");
			}
			if (GUI.Button (PrevR, "", PrevStyle)) {
				gunManager.SendMessage ("Back");
				Camera.main.SendMessage ("Click");
			}
		}
		if (!isMain) {
			GUI.DrawTexture (MoneyTagR, MoneyTag, ScaleMode.ScaleToFit);
			GUI.Label (MoneyR, "Rs " + myMoney, mySkin.customStyles [2]);
			// Options and play draw a full-screen plain background after the money tag on each
			// pass.
			if (isOptions || isPlay)
				GUI.DrawTexture (new Rect (0, 0, 1280, 800), Plainbackground, ScaleMode.ScaleToFit);
			if (GUI.Button (BackR, "", BackStyle)) {
				Camera.main.SendMessage ("Click");
				gunManager.SetActive (false);
				zombieManager.SetActive (false);
				// Only leaving the options screen writes Sensitivity; Back from any other screen
				// saves nothing.
				if (isOptions)
					PlayerPrefs.SetFloat ("Sensitivity", Sensitivity);
				MainMenu ();
			}
		}
		if (isZombies) {
			if (GUI.Button (NextR, "", NextStyle)) {
				zombieManager.SendMessage ("fwd");
				Camera.main.SendMessage ("Click");
			}
			if (GUI.Button (PrevR, "", PrevStyle)) {
				zombieManager.SendMessage ("Back");
				Camera.main.SendMessage ("Click");
			}
		}
		if (isOptions) {
			GUI.Label (LabelR, "Sensitivity Settings", mySkin.customStyles [3]);
			GUI.skin = mySkin;
			// The slider keeps Sensitivity between 0 and 9, and the label below shows the raw
			// float, such as 2.8.
			Sensitivity = GUI.HorizontalSlider (slider, Sensitivity, 0, 9);
			GUI.Label (Label2R, "Sensitivity : " + Sensitivity, mySkin.customStyles [4]);
		}
		if (isPlay) {
			GUI.Label (LabelR, "Play Act # 1", mySkin.customStyles [3]);
			// GetInt returns 0 for a missing key, so both totals show 0 until these keys are
			// saved.
			int ZombiesKilled = PlayerPrefs.GetInt ("Zombies");
			int Headshots = PlayerPrefs.GetInt ("Headshot");
			if (!show) {
				GUI.Label (ZombiesLabel, "Total Zombies Killed: " + ZombiesKilled, mySkin.customStyles [4]);
				GUI.Label (HeadshotsLabel, "Total Headshots: " + Headshots + "\n \n Survive as much as you can", mySkin.customStyles [4]);
				if (GUI.Button (PlayButtonR, "", PlayStyle)) {
					Camera.main.SendMessage ("Click");
					show = true;
				}
			}
			// show stays true, so every later OnGUI pass draws the loading label and calls
			// Application.LoadLevel for Snipe again.
			if (show) {
				GUI.Label (ZombiesLabel, "Loading Please Wait...", mySkin.customStyles [4]);
				Application.LoadLevel ("Snipe");
			}
		}

	}
	/// <summary>
	/// Clears every sub-screen flag and returns to the main screen. It does not deactivate the gun
	/// or zombie managers.
	/// </summary>
	public void MainMenu (){
		isOptions = false;
		isPlay = false;
		isStore = false;
		isZombies = false;
		isMain = true;
	}
}
