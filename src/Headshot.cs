/*
 * Takes damage for a zombie and, on the hit that brings hit points to zero or below, runs the kill
 * sequence. That sequence shows a headshot image for 1.5 seconds, awards score and money, disables
 * the zombie's collider, movement and script, plays a random death animation and asks the spawner
 * for another zombie.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class Headshot : MonoBehaviour {
	public float maximumHitPoints = 100f;
	public float hitPoints = 100f;
	public GameObject GOPos;
	public GameObject AnimPos;
	public ScoreManager scoreManager;
	public GameObject Spawnner;
	public string[] DeathAnim;
	public Texture2D headshotTex;
	private Rect r1 = new Rect(443, 94, 380, 176);
	public bool show;
	public float native_width = 1280;
	public float native_height = 800;
	
	public virtual void Start () {
scoreManager = (ScoreManager)GameObject.Find("ScoreManager").GetComponent("ScoreManager");
Spawnner = GameObject.Find("ZombieSpawner");
	}
	
	public virtual void Hit ( float damage ) {
// This guard means Dead runs only once, and hits that arrive after death are ignored.
if ((hitPoints > 0)) {
	hitPoints = (hitPoints - damage);
	StartCoroutine(scoreManager.DrawCrosshair());
	if ((hitPoints <= 0)) {
		Dead();
	}
}
	}
	
	public virtual void Dead () {
StartCoroutine(ShowTex());
StartCoroutine(scoreManager.addScore(20));
CapsuleCollider animCapsule = AnimPos.GetComponent<CapsuleCollider>();
animCapsule.enabled = false;
Zombie ZomScript = GOPos.GetComponent<Zombie>();
ZomScript.enabled = false;
NavMeshAgent ZomAgent = GOPos.GetComponent<NavMeshAgent>();
ZomAgent.enabled = false;
// DeathAnim must not be empty; Random.Range with int bounds excludes the upper bound, so every
// index it returns is valid.
AnimPos.animation.Play(DeathAnim[UnityEngine.Random.Range(0, DeathAnim.Length)]);
// The body stays for ten seconds before it is destroyed.
Destroy(GOPos, 10);
int zombies = PlayerPrefs.GetInt("Zombies");
zombies++;
PlayerPrefs.SetInt("Zombies", zombies);
int headshot = PlayerPrefs.GetInt("Headshot");
headshot++;
PlayerPrefs.SetInt("Headshot", headshot);
// Each headshot adds 7 to both the saved total Money and this run's CurrentMoney.
int bonus = PlayerPrefs.GetInt("Money");
bonus = (bonus + 7);
PlayerPrefs.SetInt("Money", bonus);
int score = PlayerPrefs.GetInt("CurrentMoney");
score = (score + 7);
PlayerPrefs.SetInt("CurrentMoney", score);
int headshotscore = PlayerPrefs.GetInt("CurrentHeadshots");
headshotscore++;
PlayerPrefs.SetInt("CurrentHeadshots", headshotscore);
int killscore = PlayerPrefs.GetInt("CurrentZombies");
killscore++;
PlayerPrefs.SetInt("CurrentZombies", killscore);
ZombieSpwaner.count++;
Spawnner.SendMessage("Spawn");
GOPos.gameObject.tag = "Untagged";
	}
	
	public virtual void OnGUI () {
float rx = (Screen.width / native_width);
float ry = (Screen.height / native_height);
GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
if (show) {
	GUI.DrawTexture(r1, headshotTex, ScaleMode.ScaleAndCrop, true, 0);
}
	}
	
	public virtual System.Collections.IEnumerator ShowTex () {
show = true;
// WaitForSeconds runs on scaled time, so while Time.timeScale is 0 the image stays up until time
// resumes.
yield return new WaitForSeconds(1.5f);
show = false;
	}
}
