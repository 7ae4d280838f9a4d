/*
 * Shows or hides the renderers of two hand objects and a gun together, without deactivating the
 * objects, so their scripts keep running.
 */
using UnityEngine;
using System;

[Serializable]
public class HideArms : MonoBehaviour {
	public GameObject hands1;
	public GameObject hands2;
	public GameObject Gun;
	
	public virtual void Start () {
	}
	
	public virtual void Update () {
	}
	
	public virtual void Show () {
hands1.renderer.enabled = true;
hands2.renderer.enabled = true;
Gun.renderer.enabled = true;
	}
	
	public virtual void Hide () {
hands1.renderer.enabled = false;
hands2.renderer.enabled = false;
Gun.renderer.enabled = false;
	}
}
