using UnityEngine;
using System;

/// <summary>
/// Plays each sound once through this object's AudioSource. The menus send "Click" and "Buy" to
/// the main camera; GameOver sends "Click" and KeyCollect "Collect" to the player.
/// </summary>
[Serializable]
public class Sounds : MonoBehaviour {
	public AudioClip click;
	public AudioClip buy;
	public AudioClip collect;
	
	public virtual void Click () {
audio.PlayOneShot(click);
	}
	
	public virtual void Buy () {
audio.PlayOneShot(buy);
	}
	
	public virtual void Collect () {
audio.PlayOneShot(collect);
	}
}
