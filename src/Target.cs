/*
 * Forwards each Hit message it receives to the object named Objective, passing 1.
 */
using UnityEngine;

public class Target : MonoBehaviour {
	public GameObject objective;
	
	void Start () {
		objective = GameObject.Find("Objective");
	}
	
	void Update () {
		
	}
	
	void Hit () {
		objective.SendMessage("Hit", 1);
	}
}
