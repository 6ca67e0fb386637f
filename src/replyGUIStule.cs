/*
 * Starts the chosen vehicle's scene when clicked, spending one unit of saved energy. Clicks are
 * ignored while either the notEnoughEnergy or the later panel is showing.
 */
using UnityEngine;

public class replyGUIStule : MonoBehaviour {
	public GameObject  notEnoughEnergy;
	public  GameObject later;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Utility.isClicked_2D (GetComponent<Collider2D> ()) && !notEnoughEnergy.activeInHierarchy && !later.activeInHierarchy) {
				
				
				
				// At zero energy, notEnoughEnergy is shown instead. Otherwise the decrement is
				// saved first, and ChangCAr.count 0 to 6 picks the scene by name; for example, 2
				// loads SportCar.
				if (PlayerPrefs.GetInt("EnergyRemainning") != 0) {
					PlayerPrefs.SetInt("EnergyRemainning", PlayerPrefs.GetInt("EnergyRemainning" ) - 1);
					PlayerPrefs.Save();
					if (ChangCAr.count == 0) {
						Application.LoadLevel ("Simple");
					}
					if (ChangCAr.count == 1){
						Application.LoadLevel ("bike");
					}
					if (ChangCAr.count == 2) {
						Application.LoadLevel ("SportCar");
					}
					if (ChangCAr.count == 3) {
						Application.LoadLevel ("TaxiCAr");
					}
					
					if (ChangCAr.count == 4) {
						Application.LoadLevel ("School Bus");
					}
					if (ChangCAr.count == 5) {
						Application.LoadLevel ("PoliceCar");
					}
					if (ChangCAr.count == 6) {
						Application.LoadLevel ("Ambulence");
					}
				} else {
					notEnoughEnergy.SetActive (true);
				}
				
		}
		
	}
}
