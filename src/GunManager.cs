/*
 * Cycles through GunInUse and keeps only the entry at GunToSelect active; GunInUse must not be
 * empty.
 */
using UnityEngine;
using System;

[Serializable]
public class GunManager : MonoBehaviour {
	public GameObject[] GunInUse;
	public int GunToSelect = 0;
	
	public virtual void Start () {
GunToSelect = 0;
	}
	
	public virtual void Update () {
	}
	
	public virtual void fwd () {
GunInUse[GunToSelect].SetActive(false);
// Moving forward wraps around: with three guns, index 2 goes to 0.
if ((GunToSelect < (GunInUse.Length - 1))) {
	GunToSelect = (GunToSelect + 1);
}
else {
	if ((GunToSelect == (GunInUse.Length - 1))) {
		GunToSelect = 0;
	}
}
GunInUse[GunToSelect].SetActive(true);
	}
	
	public virtual void Back () {
GunInUse[GunToSelect].SetActive(false);
// Moving back wraps around: index 0 goes to the last entry.
if ((GunToSelect > 0)) {
	GunToSelect = (GunToSelect - 1);
}
else {
	if ((GunToSelect == 0)) {
		GunToSelect = (GunInUse.Length - 1);
	}
}
GunInUse[GunToSelect].SetActive(true);
	}
}
