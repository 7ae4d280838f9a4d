// Stand-in for the ad service (outside code, not the service itself): the component on the
// "FullScreenAd" object. It only notes that a banner was asked for.
using UnityEngine;

public class FullScreenAd : MonoBehaviour
{
	void ShowBanner () {
		Debug.Log("Ad banner asked for");
	}
}
