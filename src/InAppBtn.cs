using UnityEngine;

public class InAppBtn : MonoBehaviour {

	/// <summary>
	/// Asks the store for sku; once paid, the premium pack is saved and every car unlocked.
	/// </summary>
	public void PurchaseCall (string sku) {
		if (OpenIAB.Purchase (sku)) {
			PlayerPrefs.SetInt ("PurchaseCar", 1);
			for (int i = 0; i < 7; i++) {
				PlayerPrefs.SetInt ("Car" + i, 1);
			}
			PlayerPrefs.Save ();
		}
	}
}
