/*
 * Ends the first mission when the player enters this trigger holding the key. It shows a
 * completion label, fades out through the main camera, saves "Mission1" as completed and loads the
 * "descriptions" scene. Without the key it shows a warning for as long as the player stays inside.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class MissionComplete : MonoBehaviour
{
	public MissionComplete()
	{
		this.LabelR = new Rect(511, 180, 50, 50);
		this.native_width = 1280;
		this.native_height = 800;
	}

	public void Start()
	{
	}

	public void Update()
	{
	}

	/// <summary>
	/// Unity runs an OnTriggerEnter that returns IEnumerator as a coroutine. The first wait delays
	/// the fade by 1 second, and the second delays the save and load by 2 more.
	/// </summary>
	public IEnumerator OnTriggerEnter(Collider other)
	{
		bool isPlayer = other.collider.tag == "Player";
		if (isPlayer && MissionControl.KeyGot)
		{
			this.complete = true;
			yield return new WaitForSeconds(1f);
			Camera.main.SendMessage("fadeOut");
			Debug.Log("fadeOut Called");
			yield return new WaitForSeconds(2f);
			PlayerPrefs.SetString("Mission1", "Completed");
			Application.LoadLevel("descriptions");
		}
		else
		{
			if (isPlayer && !MissionControl.KeyGot)
			{
				this.show = true;
			}
		}
		yield break;
	}

	public void OnGUI()
	{
		float sx = Screen.width / this.native_width;
		float sy = Screen.height / this.native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(sx, sy, 1f));
		if (this.show)
		{
			GUI.Label(this.LabelR, "YOU NEED A KEY", this.GuiSkin.customStyles[0]);
		}
		if (this.complete)
		{
			GUI.Label(this.LabelR, "MISSION COMPLETE", this.GuiSkin.customStyles[0]);
		}
	}

	/// <summary>
	/// Only the warning is cleared on exit; once complete is set, it stays set.
	/// </summary>
	public void OnTriggerExit(Collider other)
	{
		if (other.collider.tag == "Player")
		{
			this.show = false;
		}
	}

	public bool show;

	public Rect LabelR;

	public GUISkin GuiSkin;

	public bool complete;

	public float native_width;

	public float native_height;
}
