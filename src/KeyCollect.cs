/*
 * When the Player enters its trigger, it notifies the player, sets MissionControl.KeyGot and
 * destroys the key so it fires once.
 */
using UnityEngine;
using System;

[Serializable]
public class KeyCollect : MonoBehaviour {
	public virtual void Start () {
	}
	
	public virtual void Update () {
	}
	
	public virtual void OnTriggerEnter ( Collider other ) {
if ((other.collider.tag == "Player")) {
	other.gameObject.SendMessage("Collect");
	MissionControl.KeyGot = true;
	Destroy(gameObject);
}
	}
}
