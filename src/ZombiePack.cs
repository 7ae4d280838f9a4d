/*
 * Shows one zombie pack card in a 1280x800 layout scaled to the screen. The player can buy the
 * pack with saved money or select it once it is unlocked. Start reads the pack's lock state from
 * PlayerPrefs, keyed by PackName, and reads the balance. OnGUI then draws either a price with a
 * buy button or a select button, depending on show.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ZombiePack : MonoBehaviour
{
	private float native_width = 1280;
	private float native_height = 800;
	public string PackName = "";
	public int PackPrice;
	public int PackIndex;
	public bool locked;
	public bool show;
	public Texture2D background;
	public Texture2D Pic;
	public Rect PicR;
	public Texture2D PriceTag;
	public Rect PriceTagR;
	public Rect PriceR;
	public Rect SelectR;
	public Rect discR;
	public string Dics = "";
	public GUIStyle SelectStyle;
	public GUIStyle BuyStyle;
	public GUISkin mySkin;
	public int TotalMoney;
	public GameObject creditManager;
	public GameObject zombieManager;
	public bool isTest;

	public void Start (){
		creditManager = GameObject.Find ("CreditManager");
		zombieManager = GameObject.Find ("ZombiesManager");
		TotalMoney = PlayerPrefs.GetInt ("Money");
		// The pack named Nazi1 is written as Unlocked before the checks below, so it always loads
		// unlocked.
		if (PackName == "Nazi1")
			PlayerPrefs.SetString (PackName, "Unlocked");
		// GetString returns an empty string for a missing key, so a first run stores Locked. Any
		// stored value other than Locked or Unlocked leaves locked and show as they were.
		if (string.IsNullOrEmpty (PlayerPrefs.GetString (PackName))) {
			PlayerPrefs.SetString (PackName, "Locked");
			locked = true;
			show = true;
		} else if (PlayerPrefs.GetString (PackName) == "Locked") {
			locked = true;
			show = true;
		} else if (PlayerPrefs.GetString (PackName) == "Unlocked") {
			locked = false;
			show = false;
		}
	}
	public void Update (){
	}
	public void OnGUI (){
		// For example, a 1920x1200 screen gives a scale of 1.5 on both axes.
		float scale_x = Screen.width / native_width;
		float scale_y = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (scale_x, scale_y, 1));
		GUI.DrawTexture (new Rect (0, 0, native_width, native_height), background, ScaleMode.ScaleToFit);
		GUI.DrawTexture (PicR, Pic, ScaleMode.ScaleToFit);
		GUI.Label (discR, Dics, mySkin.customStyles [3]);
		if (show) {
			GUI.DrawTexture (PriceTagR, PriceTag, ScaleMode.ScaleToFit);
			GUI.Label (PriceR, "Rs " + PackPrice, mySkin.customStyles [2]);
			if (GUI.Button (SelectR, "", BuyStyle)) {
				// Money must strictly exceed the price: a balance of 500 against a price of 500
				// only plays the click.
				if (TotalMoney > PackPrice && locked) {
					Camera.main.SendMessage ("Buy");
					PlayerPrefs.SetString (PackName, "Unlocked");
					int remaining = TotalMoney - PackPrice;
					PlayerPrefs.SetInt ("Money", remaining);
					locked = false;
					creditManager.GetComponent<CreditManager> ().UpdateMoney ();
					show = false;
				} else {
					Camera.main.SendMessage ("Click");
				}
			}
		}
		// GUI.Button is evaluated only after !show and !isTest pass. The select button is
		// therefore not drawn while the price is showing or in test mode.
		if (!show && !isTest && GUI.Button (SelectR, "", SelectStyle) && !locked) {
			Camera.main.SendMessage ("Click");
			PlayerPrefs.SetInt ("PackID", PackIndex);
			zombieManager.SetActive (false);
			Camera.main.SendMessage ("MainMenu");
		}
	}
}
