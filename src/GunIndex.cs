/*
 * Holds the selected gun's index in a static field that GunLocked sets.
 */
using UnityEngine;
using System;

[Serializable]
public class GunIndex : MonoBehaviour {
	[System.NonSerialized]
	public static int myGunIndex;
	
	public virtual void Start () {
	}
	
	public virtual void Update () {
	}
	
}
