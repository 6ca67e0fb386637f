using UnityEngine;

public class ChangCAr : MonoBehaviour {
	// The car chosen: 0 Simple, 1 bike, 2 SportCar, 3 TaxiCAr, 4 School Bus, 5 PoliceCar, 6 Ambulence.
	public static int count;
}
