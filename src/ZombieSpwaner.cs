/*
 * Spawns zombie prefabs at spawn points and advances Score.wave when the shared count reaches
 * thresholds. In turbo mode this happens automatically each frame; in survival mode it happens
 * through an on-screen button. Start copies the GameMode flags, resets count and spawns the first
 * set.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[System.Serializable]
public class ZombieSpwaner : MonoBehaviour
{
	public GameObject[] Zombie;
	public Transform[] SpawnPoints;
	public Transform[] SpawnPoints2;
	public Transform[] SpawnPoints3;
	/// <summary>
	/// Centred horizontally: on a 1280x800 screen the rect starts at (540, 362.5).
	/// </summary>
	public Rect r1 = new Rect (Screen.width / 2 - 100, Screen.height / 2 - 75f / 2, 200, 250);
	public GUIStyle buttonStyle;
	/// <summary>
	/// Static, so all instances share one count. countSee mirrors it each frame as an instance
	/// field.
	/// </summary>
	static public int count;
	public int countSee;
	public bool first;
	public bool turboMode;
	public bool survivalMode;
	public int SurvivalCountMin = 5;
	public int SurvivalCountMax = 11;

	public void Start (){
		if (GameMode.isTurbo)
			turboMode = true;
		if (GameMode.isSurvival)
			survivalMode = true;
		count = 0;
		Spawn ();
	}
	public void Update (){
		countSee = count;
		if (turboMode) {
			if (count == 5) {
				Score.wave++;
				// Jumping from 5 to 6 stops the wave from being incremented again on the next
				// frame.
				count = 6;
			}
			if (count == 11) {
				Score.wave++;
				count = 0;
			}
		}
	}
	public void Spawn (){
		for (int i = 0; i < SpawnPoints.Length; i++) {
			Transform spawnPoint = SpawnPoints [i];
			// Integer Random.Range excludes the upper bound, so the index stays inside the Zombie
			// array.
			GameObject zombie = Zombie [Random.Range (0, Zombie.Length)];
			Instantiate (zombie, spawnPoint.position, spawnPoint.rotation);
		}
	}
	public void Spawn3 (){
		for (int i = 0; i < SpawnPoints3.Length; i++) {
			Transform spawnPoint = SpawnPoints3 [i];
			GameObject zombie = Zombie [Random.Range (0, Zombie.Length)];
			Instantiate (zombie, spawnPoint.position, spawnPoint.rotation);
		}
	}
	public void Spawn2 (){
		// The loop runs once and places a single zombie at a randomly chosen SpawnPoints2 point.
		for (int i = 0; i < 1; i++) {
			Transform spawnPoint = SpawnPoints2 [Random.Range (0, SpawnPoints2.Length)];
			GameObject zombie = Zombie [Random.Range (0, Zombie.Length)];
			Instantiate (zombie, spawnPoint.position, spawnPoint.rotation);
		}
	}
	public void OnGUI (){
		if (survivalMode) {
			// The button appears only while count equals a threshold. At the minimum it spawns the
			// SpawnPoints3 set; at the maximum it spawns the first set and resets count to 0.
			if (count == SurvivalCountMin && GUI.Button (r1, "", buttonStyle)) {
				Spawn3 ();
				Score.wave++;
				count = 6;
			}
			if (count == SurvivalCountMax && GUI.Button (r1, "", buttonStyle)) {
				Spawn ();
				Score.wave++;
				count = 0;
			}
		}
	}
}
