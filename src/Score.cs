using UnityEngine;
using System;

/// <summary>
/// Holds the waves lived in this game; ScoreManager clears it when a level starts.
/// </summary>
[Serializable]
public class Score : MonoBehaviour {
	[System.NonSerialized]
	public static int wave;
}
