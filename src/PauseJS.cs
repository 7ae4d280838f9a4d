/*
 * Shows a centered "Menu" button while paused. Pressing it disables the gyro component if one is
 * set, then loads "demoPkg".
 */
using System;
using UnityEngine;

[Serializable]
public class PauseJS : MonoBehaviour
{
	public void OnGUI()
	{
		// The rect uses integer math: at 1280x800 it comes out as (256,360,768,80).
		if (this.Msp.MSPControl.PauseStatus && GUI.Button(new Rect(Screen.width / 5, Screen.height / 2 - Screen.height / 20, Screen.width / 5 * 3, Screen.height / 10), "Menu"))
		{
			if (this.Msp.MSPControl.Gyro != null)
			{
				this.Msp.MSPControl.Gyro.enabled = false;
			}
			Application.LoadLevel("demoPkg");
		}
	}

	public MSPFps_JS Msp;
}
