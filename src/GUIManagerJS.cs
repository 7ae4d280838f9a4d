using UnityEngine;
using System;

/// <summary>
/// Takes the 3D button presses InputManagerJS forwards. Every menu action is a message to the
/// main camera named after the button, e.g. a button named "MainMenu" calls iSnipeGUI.MainMenu.
/// </summary>
[Serializable]
public class GUIManagerJS : MonoBehaviour {
	public static GUIManagerJS Instance () {
return (GUIManagerJS)FindObjectOfType(typeof(GUIManagerJS));
	}
	
	public virtual void ButtonDown ( Transform button ) {
Camera.main.SendMessage("Click");
	}
	
	public virtual void ButtonUp ( Transform button ) {
Camera.main.SendMessage(button.name);
	}
}
