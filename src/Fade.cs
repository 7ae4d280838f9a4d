/*
 * Moves alpha each Update in the direction fadeOut (up) or fadeIn (down) last set, and OnGUI draws
 * the texture stretched over the 1280x800 layout, scaled to the screen, at that alpha.
 */
using UnityEngine;
using System;

/// <summary>
/// Fades a full-screen texture to black on "fadeOut", or back on "fadeIn", over fadeTime seconds.
/// </summary>
[Serializable]
public class Fade : MonoBehaviour {
	public Texture2D fadeTexture;
	public float fadeTime = 2;
	public float alpha = 0;
	public int fadeDir = 0;
	public float native_width = 1280;
	public float native_height = 800;
	
	public virtual void Update () {
// With fadeTime 2 at 60 frames a second, alpha changes by 1/120 a frame, so a full fade takes 120
// frames.
alpha = Mathf.Clamp01(alpha + ((fadeDir * Time.deltaTime) / fadeTime));
	}
	
	public virtual void fadeOut () {
fadeDir = 1;
	}
	
	public virtual void fadeIn () {
fadeDir = -1;
	}
	
	public virtual void OnGUI () {
float rx = (Screen.width / native_width);
float ry = (Screen.height / native_height);
GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
if ((alpha > 0)) {
	GUI.color = new Color(1, 1, 1, alpha);
	GUI.DrawTexture(new Rect(0, 0, native_width, native_height), fadeTexture, ScaleMode.StretchToFill, true, 0);
}
	}
}
