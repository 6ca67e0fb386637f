using UnityEngine;

// Enabled by helicoptermode while the car flies.
public class CarPailet : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
