using UnityEngine;

public class Controller : MonoBehaviour {
	// True while the car flies; helicoptermode sets it and inactiverigidbody reads it.
	public static bool isfly;
}
