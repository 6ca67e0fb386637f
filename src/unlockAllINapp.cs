/*
 * Shows the Purchase object until saved key PurchaseCar is nonzero, and starts the premium pack
 * purchase through the InAppBtn on the object named OpenIAB.
 */
using UnityEngine;

public class unlockAllINapp : MonoBehaviour {

	public GameObject Purchase;
	// Use this for initialization
	void Start () {
		if (!PlayerPrefs.HasKey ("PurchaseCar")) {
			PlayerPrefs.SetInt("PurchaseCar" ,0);
			
		}
		int a;
		a = PlayerPrefs.GetInt ("PurchaseCar");
		if (a == 0) {
			Purchase.SetActive (true);
		} else {
			Purchase.SetActive (false);
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void unlockAll(){
		GameObject.Find("OpenIAB").GetComponent<InAppBtn>().PurchaseCall ("thispremium_pack");
	
	}
}
