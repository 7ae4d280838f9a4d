/*
 * Tracks hit points, shows them as an offset label, and swaps GOPos for a dead replacement once.
 */
using System;
using UnityEngine;

[System.Serializable]
public class smithDamage : MonoBehaviour
{
	public float hitPoints = 100.0f;
	public float native_width = 1280;
	public float native_height = 800;
	public Rect r1 = new Rect (0, 0, 50, 50);
	public GUISkin mySkin;
	public object Health;
	public GameObject Player;
	public Rigidbody deadReplacement;
	public GameObject GOPos;
	bool replaced;

	public void Start (){
		Player = GameObject.FindWithTag ("Player").gameObject;
	}
	public void Update (){
		// Health is hitPoints minus 100, boxed as object. The label therefore shows 0 at full
		// health and -10 after 10 damage.
		Health = hitPoints - 100;
	}
	public void Hit (float damage){
		if (hitPoints <= 0 || replaced)
			return;
		hitPoints -= damage;
		// hitPoints starts at 100, so the first Hit with any non-negative damage leaves it at or
		// below 100 and calls Replace. After that, replaced makes every later Hit return early.
		if (hitPoints <= 100)
			Replace ();
	}
	public void OnGUI (){
		float scale_x = Screen.width / native_width;
		float scale_y = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (scale_x, scale_y, 1));
		GUI.Label (r1, "DR SMITH HP: " + Health, mySkin.customStyles [0]);
	}
	public void Replace (){
		replaced = true;
		if (deadReplacement) {
			Instantiate (deadReplacement, GOPos.transform.position, GOPos.transform.rotation);
		}
		Destroy (GOPos);
	}
}
