/*
 * Plays a timed intro: each GUI pass draws the background plus whichever image group is flagged,
 * while a coroutine started on load switches groups every three seconds and then loads the
 * Chapter1 scene, about nine seconds in all.
 */
using UnityEngine;
using System.Collections;

public class StoryGUI : MonoBehaviour {
	
	//===========Scale
	public float native_width = 1280;
	public float native_height = 800;
	
	//===========Effect Textures
	public Texture2D background;
	
	//===========Rect
	public Rect r1 = new Rect(0,0,0,0);
	
	//===========Booleans
	public bool First = true;
	public bool Secnd;
	public bool Third;
	
	//===========First Scene Textures
	public Texture2D FirstScene;
	
	//===========First Scene Rects
	public Rect FirstR = new Rect(0,0,0,0);
	
	//===========Second Scene Textures
	public Texture2D SecScene;
	public Texture2D SecScene2;
	
	//===========Second Scene Rects
	public Rect SecR = new Rect(0,0,0,0);
	public Rect SecR2 = new Rect(0,0,0,0);
	
	//===========Third Scene Textures
	public Texture2D SecScene3;
	public Texture2D SecScene4;
	public Texture2D SecScene5;
	
	//===========Third Scene Rects
	public Rect SecR3 = new Rect(0,0,0,0);
	public Rect SecR4 = new Rect(0,0,0,0);
	public Rect SecR5 = new Rect(0,0,0,0);
	
	void Start () {
		StartCoroutine(this.Swap());
	}
	
	void Update () {
	}
	
	void OnGUI () {
		// At 1920 by 1080, rx is 1.5 and ry is 1.35, so a rect 100 units wide is drawn 150 pixels
		// wide.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		
		GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0), Quaternion.identity, new Vector3(rx , ry, 1));	
		
		// The background is drawn first so the scene images appear on top of it.
		GUI.DrawTexture(r1, background,ScaleMode.StretchToFill , true, 0);
		if(First)
		{
			GUI.DrawTexture(FirstR, FirstScene,ScaleMode.StretchToFill , true, 0);
		}
		if(Secnd)
		{
			GUI.DrawTexture(SecR, SecScene,ScaleMode.StretchToFill , true, 0);
			GUI.DrawTexture(SecR2, SecScene2,ScaleMode.StretchToFill , true, 0);
		}
		if(Third)
		{
			GUI.DrawTexture(SecR3, SecScene3,ScaleMode.StretchToFill , true, 0);
			GUI.DrawTexture(SecR4, SecScene4,ScaleMode.StretchToFill , true, 0);
			GUI.DrawTexture(SecR5, SecScene5,ScaleMode.StretchToFill , true, 0);
		}
	}
	IEnumerator Swap()
	{
		yield return new WaitForSeconds(3);
		
		First = false;
		Secnd = true;
		
		yield return new WaitForSeconds(3);
	
		Secnd = false;
		Third = true;
		
	
		
		yield return new WaitForSeconds(3);
		
		Application.LoadLevel("Chapter1");
		
	}
}
