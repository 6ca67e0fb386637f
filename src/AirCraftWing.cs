/*
 * Hides a wing object when the scene starts; the two public methods show or hide it later.
 */
using UnityEngine;

public class AirCraftWing : MonoBehaviour {

	public GameObject AIrWings;
	// Use this for initialization
	void Start () {
		AIrWings.SetActive(false);
	}
	
	public void EnableAirWing () {
		AIrWings.SetActive(true);
	}

	public void DisableAirWing()
	{
		AIrWings.SetActive(false);
	}

	void Update()
	{
	}
}
