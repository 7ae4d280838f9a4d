/*
 * Steps which pack in ZpackInUse is active, forward or back, wrapping around at either end.
 */
using UnityEngine;

public class ZombieManager : MonoBehaviour {
	
	public GameObject[] ZpackInUse;
	public int ZpackToSelect;
	

	
	void Start () {
		ZpackToSelect = 0;
	}
	
	void Update () {
	}
	
	void fwd(){
		ZpackInUse[ZpackToSelect].SetActive(false);
		// With three packs, fwd wraps index 2 to 0, and Back turns index 0 into 2.
		if (ZpackToSelect < this.ZpackInUse.Length - 1)
		ZpackToSelect += 1;
   		else if(ZpackToSelect == this.ZpackInUse.Length - 1)
   		ZpackToSelect = 0;
		ZpackInUse[ZpackToSelect].SetActive(true);
	}
	void Back(){
		ZpackInUse[ZpackToSelect].SetActive(false);
   		if(ZpackToSelect > 0)
   		ZpackToSelect -= 1;
   		else if(ZpackToSelect == 0)
   		ZpackToSelect = this.ZpackInUse.Length - 1;
		ZpackInUse[ZpackToSelect].SetActive(true);
	}
}
