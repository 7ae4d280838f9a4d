using UnityEngine;
using System;

/// <summary>
/// Holds the mode picked in the menu in static fields so it outlives scene loads.
/// </summary>
[Serializable]
public class GameMode : MonoBehaviour {
	[System.NonSerialized]
	public static bool isTurbo;
	[System.NonSerialized]
	public static bool isSurvival;
}
