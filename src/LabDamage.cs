/*
 * Tracks a lab door's hit points, shows them on screen, and ends the game by messaging the Player.
 */
using UnityEngine;
using System;

[Serializable]
public class LabDamage : MonoBehaviour {
	public float hitPoints = 100f;
	public float native_width = 1280;
	public float native_height = 800;
	public Rect r1 = new Rect(0, 0, 50, 50);
	public GUISkin mySkin;
	public object Health;
	public GameObject Player;
	
	public virtual void Start () {
Player = GameObject.FindWithTag("Player").gameObject;
	}
	
	public virtual void Update () {
Health = (hitPoints - 100);
	}
	
	public virtual void Hit ( float damage ) {
if ((hitPoints > 0)) {
	hitPoints = (hitPoints - damage);
	// With the default 100 hit points, any positive hit ends the game: a 30-point hit leaves 70,
	// which is at most 100, and the label shows 70 minus 100, which is -30.
	if ((hitPoints <= 100f)) {
		Player.SendMessage("GameOverNow");
	}
}
	}
	
	public virtual void OnGUI () {
float rx = (Screen.width / native_width);
float ry = (Screen.height / native_height);
GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
GUI.Label(r1, ("LAB DOOR HP: " + Health), mySkin.customStyles[0]);
	}
}
