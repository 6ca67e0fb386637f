/*
 * Loads scene index 1 when this object's 2D collider is clicked, unless rate is active.
 */
using UnityEngine;

public class mainme : MonoBehaviour {
	public GameObject rate;
	void Start () {
	
	}
	
	void Update () {
		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
			if (!rate.activeInHierarchy){
			Application.LoadLevel (1);
		}
		}
	}
}
