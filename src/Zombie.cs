/*
 * Moves an enemy toward one randomly chosen named target each frame, picking a walk, approach or
 * attack animation by distance, and on an attack sends Hit to the target after a cooldown.
 */
using UnityEngine;

public class Zombie : MonoBehaviour {
	
	public Transform Target;
	public int rotationSpeed = 3;
	
	public GameObject ZombieGO;
	
	public float attackRepeatTime = 1.5f;
	private float attackTime;
	public AudioClip attack;
	public string[] Targets;
	
	public string walkHandsUp = "";
	public string[] Attack;
	public string Idle = "";
	public string walk = "";
	
	public int stopDistance = 2;
	
	public int rand;
	
	void Start () {
		// Random.Range excludes its upper bound, so any name in Targets can be picked.
		Target = GameObject.Find(
			Targets[Random.Range( 0 , Targets.Length)] ).transform;
	}
	
	void Update () {
		float Distance = (Target.position - transform.position).magnitude;
		transform.rotation = 
			Quaternion.Slerp (
			transform.rotation , 
			Quaternion.LookRotation(
			Target.position - transform.position),rotationSpeed * Time.deltaTime);
		
		// Keeps only the yaw, so the body stays upright when the target is higher or lower.
		this.transform.eulerAngles = 
			new Vector3(0, this.transform.eulerAngles.y, 0);
		
		GetComponent<NavMeshAgent>().destination = Target.position;
	
		// A distance of exactly 9 or exactly stopDistance, or an attack still cooling down, leaves
		// the current animation unchanged.
		if (Distance < 9 && Distance > stopDistance) //if player is up to 9 meters close
		{	
			ZombieGO.animation.CrossFade(walkHandsUp);
		}
		else if (Distance < stopDistance && Time.time > attackTime) //if player is up to the stopDistance close
			{
				string c;
				c = Attack[Random.Range(0, Attack.Length)];
				
					ZombieGO.animation.CrossFadeQueued(c);
				if (ZombieGO.animation.IsPlaying(c))
				{
					attackTime = Time.time + attackRepeatTime;
					// Unity scales a one-shot by the source volume, so dividing by that volume
					// cancels it.
					audio.PlayOneShot(attack, 1.0F / audio.volume);
					Target.SendMessage("Hit");
				}
				
					ZombieGO.animation.CrossFadeQueued(Idle);
				
			}
			else if (Distance > 9){
			
					ZombieGO.animation.Play(walk);
			
		}
	}
}
