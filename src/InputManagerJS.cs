/*
 * Turns mouse clicks or touches into button presses. A press raycasts from the main camera through
 * the pointer against mask and passes the transform it hits to GUIManagerJS.ButtonDown. The
 * release then sends ButtonUp for that same transform.
 */
using UnityEngine;
using System;

[Serializable]
public class InputManagerJS : MonoBehaviour {
	public bool useTouch;
	public LayerMask mask = -1;
	private Ray ray;
	private RaycastHit hit;
	/// <summary>
	/// Holds the one transform last pressed, shared by all touches; a press that hits nothing
	/// clears it, so the release sends nothing.
	/// </summary>
	private Transform button;
	
	public virtual void Update () {
if (useTouch) {
	GetTouches();
}
else {
	GetClicks();
}
	}
	
	private void GetClicks () {
if (Input.GetMouseButtonDown(0)) {
	ray = Camera.main.ScreenPointToRay(Input.mousePosition);
	if (Physics.Raycast(ray, out hit, Mathf.Infinity, mask)) {
		button = hit.transform;
		GUIManagerJS.Instance().ButtonDown(button);
	}
	else {
		button = null;
	}
}
else {
	if (Input.GetMouseButtonUp(0)) {
		if ((button == null)) {
			button = null;
		}
		else {
			GUIManagerJS.Instance().ButtonUp(button);
		}
	}
}
	}
	
	private void GetTouches () {
foreach (Touch touch in Input.touches) {
	if (((touch.phase == TouchPhase.Began) && (touch.phase != TouchPhase.Ended))) {
		ray = Camera.main.ScreenPointToRay(touch.position);
		if (Physics.Raycast(ray, out hit, Mathf.Infinity, mask)) {
			button = hit.transform;
			GUIManagerJS.Instance().ButtonDown(button);
		}
		else {
			button = null;
		}
	}
	else {
		if (((touch.phase == TouchPhase.Canceled) || (touch.phase == TouchPhase.Ended))) {
			if ((button == null)) {
				button = null;
			}
			else {
				GUIManagerJS.Instance().ButtonUp(button);
			}
		}
	}
}
	}
}
