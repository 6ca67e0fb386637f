/*
 * Switches a vehicle between driving and flying through Helicopt, which toggles physics, the car
 * and camera controllers, the pilot script, the UI buttons and nine carsystem slots as one set.
 * The static heliwings and Controller.isfly flags expose the current mode to other scripts. Start
 * hides the wings and slot 7, so play begins in driving mode.
 */
using UnityEngine;

public class helicoptermode : MonoBehaviour {
	public GameObject[] buttons;
	public GameObject wings;
	public GameObject Heliwings;
	public Rigidbody rb;
	public RCCCarControllerV2 controller;
	public RCCCarCameraConfig comteroler;
	public CarPailet carpilott;
	public GameObject[] carsystem;
	public static bool heliwings=false;
	// Use this for initialization
	void Start () {
		Heliwings.SetActive (false);
		carsystem [7].SetActive (false);
		wings.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Only the exact strings "Heli" and "Heli2" change anything, and carsystem needs at least nine
	/// entries and buttons at least two.
	/// </summary>
	public void Helicopt(string mode){
		if (mode == "Heli") {
			Controller.isfly = true;
			heliwings=true;
			// Kinematic with gravity off, the body no longer falls or reacts to forces while
			// flying.
			rb.useGravity = false;
			rb.isKinematic = true;
			controller.enabled = false;
			comteroler.enabled = false;
			carpilott.enabled = true;
			wings.SetActive(true);
			Heliwings.SetActive(false);
			buttons[0].SetActive(false);
			buttons [1].SetActive (true);
			Controller.isfly = true;
			carsystem [0].SetActive (false);
			carsystem [1].SetActive (false);
			carsystem [2].SetActive (false);
			carsystem [3].SetActive (false);
			carsystem [4].SetActive (true);
			carsystem [5].SetActive (false);
			carsystem [6].SetActive (false);
			carsystem [7].SetActive (true);
			carsystem [8].SetActive (true);
		}
		if (mode == "Heli2") {
			Controller.isfly = false;
			heliwings=false;
			rb.useGravity = true;
			rb.isKinematic = false;
			// Turns collisions back on, since inactiverigidbody disables them while
			// Controller.isfly.
			rb.detectCollisions = true;
			controller.enabled = true;
			comteroler.enabled = true;
			carpilott.enabled = false;
			wings.SetActive(false);
			Heliwings.SetActive(false);
			buttons[0].SetActive(true);
			buttons [1].SetActive (false);
			Controller.isfly = false;
			carsystem [0].SetActive (true);
			carsystem [1].SetActive (true);
			carsystem [2].SetActive (true);
			carsystem [3].SetActive (true);
			carsystem [4].SetActive (false);
			carsystem [5].SetActive (false);
			carsystem [6].SetActive (false);
			carsystem [7].SetActive (false);
			carsystem [8].SetActive (true);
		}
	}
}
