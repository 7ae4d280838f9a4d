using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// This game's score. Points also go to the saved total "Scores", and the highest wave reached is
/// saved as "waves"; both show in the main menu.
/// </summary>
[Serializable]
public class ScoreManager : MonoBehaviour {
	public float native_width = 1280;
	public float native_height = 800;
	public int score = 0;
	public int gained = 0;
	public bool showScore;
	public bool showCrosshair;
	public Texture2D crosshair;
	public Rect crosshairR = new Rect(615, 375, 50, 50);
	public Rect scoreR = new Rect(590, 300, 100, 50);
	
	public virtual void Start () {
// Score.wave is static and outlives the last game, so each level starts again from 0.
Score.wave = 0;
	}
	
	public virtual void Update () {
if ((Score.wave > PlayerPrefs.GetInt("waves"))) {
	PlayerPrefs.SetInt("waves", Score.wave);
}
	}
	
	public virtual IEnumerator addScore ( int points ) {
score = (score + points);
PlayerPrefs.SetInt("Scores", PlayerPrefs.GetInt("Scores") + points);
gained = points;
showScore = true;
yield return new WaitForSeconds(1);
showScore = false;
	}
	
	/// <summary>
	/// Shows the hit crosshair for a moment.
	/// </summary>
	public virtual IEnumerator DrawCrosshair () {
showCrosshair = true;
yield return new WaitForSeconds(0.2f);
showCrosshair = false;
	}
	
	public virtual void OnGUI () {
float rx = (Screen.width / native_width);
float ry = (Screen.height / native_height);
GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
if (showCrosshair) {
	GUI.DrawTexture(crosshairR, crosshair, ScaleMode.ScaleToFit, true, 0);
}
if (showScore) {
	GUI.Label(scoreR, ("+" + gained));
}
	}
}
