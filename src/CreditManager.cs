using UnityEngine;
using System;

/// <summary>
/// Puts the saved Money into the shop's money tag; the shop entries call UpdateMoney after a
/// purchase.
/// </summary>
[Serializable]
public class CreditManager : MonoBehaviour {
	public virtual void Start () {
UpdateMoney();
	}
	
	public virtual void UpdateMoney () {
iSnipeGUI.myMoney = PlayerPrefs.GetInt("Money");
	}
}
