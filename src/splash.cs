/*
 * Plays a timed splash sequence: the first image for 4 seconds, a fade out, the second image faded
 * in and held for 3 seconds, another fade out, then the Menu scene. The whole sequence takes about
 * 11 seconds.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class splash : MonoBehaviour
{
	public Texture2D background;
	public Texture2D background2;
	public float native_width = 1280;
	public float native_height = 800;

	public void Start (){
		StartCoroutine (Show ());
	}
	public void Update (){
	}
	public void OnGUI (){
		float scale_x = Screen.width / native_width;
		float scale_y = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (scale_x, scale_y, 1));
		GUI.DrawTexture (new Rect (0, 0, native_width, native_height), background, ScaleMode.ScaleToFit);
	}
	public IEnumerator Show (){
		yield return new WaitForSeconds (4);
		// The fade requests are sent as messages to components on this same GameObject.
		gameObject.SendMessage ("fadeOut");
		yield return new WaitForSeconds (2);
		// The texture is swapped while the screen is faded out, so the change happens between the
		// fades.
		background = background2;
		gameObject.SendMessage ("fadeIn");
		yield return new WaitForSeconds (3);
		gameObject.SendMessage ("fadeOut");
		yield return new WaitForSeconds (2);
		Application.LoadLevel ("Menu");
	}
}
