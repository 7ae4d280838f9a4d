/*
 * Holds mission state in statics that other scripts read, such as KeyGot, which MissionComplete
 * checks. While the key is held it draws a key icon.
 */
using System;
using UnityEngine;

[Serializable]
public class MissionControl : MonoBehaviour
{
	public MissionControl()
	{
		this.r1 = new Rect(0, 0, 0, 0);
		this.native_width = 1280;
		this.native_height = 800;
	}

	public void Start()
	{
		// Statics keep their values across scene loads, so Start resets them each time a scene
		// with this component begins.
		MissionControl.KeyGot = false;
		MissionControl.Spray = 0;
	}

	public void Update()
	{
	}

	public void OnGUI()
	{
		float sx = Screen.width / this.native_width;
		float sy = Screen.height / this.native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(sx, sy, 1f));
		if (MissionControl.KeyGot)
		{
			GUI.DrawTexture(this.r1, this.key, ScaleMode.ScaleToFit, true, 0f);
		}
	}

	[NonSerialized]
	public static bool KeyGot;

	[NonSerialized]
	public static int Spray;

	public Texture2D key;

	public Rect r1;

	public float native_width;

	public float native_height;
}
