/*
 * Sums the distance this object travels from frame to frame. From 12000.02 units on, each frame
 * shows text and saves key "Car3" as 1.
 */
using UnityEngine;

public class simplecarDistence : MonoBehaviour {
	public float distance;
	public Vector3 lastPosition;
	public GameObject text;
	// Use this for initialization
	void Start () {
		lastPosition = transform.position;
		
	}
	
	// Update is called once per frame
	void Update () {
		distance = distance + Vector3.Distance (transform.position, lastPosition);
		lastPosition = transform.position;
		if (distance >= 12000.02) {
			
			Debug.Log("floatingggggg...");
			text.SetActive(true);
			PlayerPrefs.SetInt("Car" + 3 , 1);
			PlayerPrefs.Save();
			
		}
	}
}
