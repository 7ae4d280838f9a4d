/*
 * Shows one gun's shop card and lets the player buy it or, once owned, select it. Ownership is
 * stored in PlayerPrefs under the gun's name as Locked or Unlocked, and Start reads it once.
 * Buying deducts Money and unlocks the gun. Selecting stores gunIndex in GunIndex.myGunIndex,
 * deactivates the gun manager object and sends MainMenu to the main camera.
 */
using UnityEngine;
using System;

[Serializable]
public class GunLocked : MonoBehaviour {
	private float native_width = 1280;
	private float native_height = 800;
	public string GunName = "";
	public int GunPrice = 0;
	public int gunIndex = 0;
	public bool locked;
	public bool show;
	public Texture2D background;
	public Texture2D Pic;
	public Rect PicR = new Rect(0,0,0,0);
	public Texture2D PriceTag;
	public Rect PriceTagR = new Rect(0,0,0,0);
	public Rect PriceR = new Rect(0,0,0,0);
	public Rect SelectR = new Rect(0,0,0,0);
	public Rect discR = new Rect(0,0,0,0);
	public String Dics = "";
	public GUIStyle SelectStyle;
	public GUIStyle BuyStyle;
	public GUISkin mySkin;
	public int TotalMoney = 0;
	public GameObject creditManager;
	public GameObject gunManager;
	
	public virtual void Start () {
creditManager = GameObject.Find("CreditManager");
gunManager = GameObject.Find("GunManager");
TotalMoney = PlayerPrefs.GetInt("Money");
// M700 is set to Unlocked before the lookup, so that gun is always owned.
if ((GunName == "M700")) {
	PlayerPrefs.SetString(GunName, "Unlocked");
}
// A missing key reads as empty, so a gun never seen before is saved as Locked. A stored value
// other than the two names leaves locked and show as they were.
if (string.IsNullOrEmpty(PlayerPrefs.GetString(GunName))) {
	PlayerPrefs.SetString(GunName, "Locked");
	locked = true;
	show = true;
}
else {
	if ((PlayerPrefs.GetString(GunName) == "Locked")) {
		locked = true;
		show = true;
	}
	else {
		if ((PlayerPrefs.GetString(GunName) == "Unlocked")) {
			locked = false;
			show = false;
		}
	}
}
	}
	
	public virtual void Update () {
	}
	
	public virtual void OnGUI () {
float rx = (Screen.width / native_width);
float ry = (Screen.height / native_height);
GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
GUI.DrawTexture(new Rect(0, 0, native_width, native_height), background, ScaleMode.ScaleAndCrop, true, 0);
GUI.DrawTexture(PicR, Pic, ScaleMode.ScaleAndCrop, true, 0);
GUI.Label(discR, Dics, mySkin.customStyles[3]);
if ((show == true)) {
	GUI.DrawTexture(PriceTagR, PriceTag, ScaleMode.ScaleAndCrop, true, 0);
	GUI.Label(PriceR, ("Rs " + GunPrice), mySkin.customStyles[2]);
	if (GUI.Button(SelectR, @"", BuyStyle)) {
		// The purchase needs strictly more money than the price: with 500 and a price of 500 it is
		// refused and only a click sound plays.
		if (((TotalMoney > GunPrice) && locked)) {
			Camera.main.SendMessage("Buy");
			PlayerPrefs.SetString(GunName, "Unlocked");
			PlayerPrefs.SetInt("Money", TotalMoney - GunPrice);
			locked = false;
			creditManager.GetComponent<CreditManager>().UpdateMoney();
			// Clearing show lets the select button below draw in this same OnGUI pass.
			show = false;
		}
		else {
			Camera.main.SendMessage("Click");
		}
	}
}
if (((show == false) && GUI.Button(SelectR, @"", SelectStyle))) {
	if ((locked == false)) {
		Camera.main.SendMessage("Click");
		GunIndex.myGunIndex = gunIndex;
		gunManager.SetActive(false);
		Camera.main.SendMessage("MainMenu");
	}
}
	}
}
