/*
 * Draws the mission-complete screen on the 1280x800 virtual canvas, with a fixed block of text and
 * one button that plays a click and loads the Menu scene.
 */
using UnityEngine;
using System;

[Serializable]
public class LastGUI : MonoBehaviour {
	public GUIStyle MenuStyle;
	/// <summary>
	/// This default position comes from the screen size at creation, so it can fall outside the
	/// 1280x800 canvas.
	/// </summary>
	public Rect MenuR = new Rect(Screen.width, Screen.height, 297, 96);
	public Texture2D background;
	public float native_width = 1280;
	public float native_height = 800;
	public Rect LabelR = new Rect(511, 180, 50, 50);
	/// <summary>
	/// At 1600x900 the background is larger than the 1280x800 canvas, so it spills past the right
	/// and bottom edges.
	/// </summary>
	public Rect r1 = new Rect(0, 0, 1600, 900);
	public GUISkin GuiSkin;
	public Rect ObjectiveR = new Rect(0,0,0,0);
	
	public virtual void Start () {
	}
	
	public virtual void Update () {
	}
	
	public virtual void OnGUI () {
float rx = (Screen.width / native_width);
float ry = (Screen.height / native_height);
GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
GUI.DrawTexture(r1, background, ScaleMode.ScaleAndCrop, true, 0);
GUI.Label(LabelR, "MISSION COMPLETE", GuiSkin.customStyles[0]);
GUI.Label(ObjectiveR, "FUTURE UPDATES:\n\n - MORE MISSIONS\n\n - MORE WEAPONS\n\n - MULTIPLAYER\n\n - CO-OP\n\n - MANY MORE", GuiSkin.customStyles[5]);
if (GUI.Button(MenuR, @"", MenuStyle)) {
	Camera.main.SendMessage("Click");
	Application.LoadLevel("Menu");
}
	}
}
