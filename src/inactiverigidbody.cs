using UnityEngine;

public class inactiverigidbody : MonoBehaviour {
	public Rigidbody rb;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Only ever disables collisions; the Heli2 switch in helicoptermode re-enables them.
		if (Controller.isfly) {
			
			rb.detectCollisions=false;
		}
	}
}
