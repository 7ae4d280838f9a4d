/*
 * Survives scene loads and holds a static player index that starts at zero.
 */
using UnityEngine;

public class WeaponManager : MonoBehaviour {
	public void Awake() { DontDestroyOnLoad(transform.gameObject); }
	
	static public int PlayerIndex = 0;
	void Update () {
		
	}
}
