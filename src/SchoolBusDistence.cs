using UnityEngine;

public class SchoolBusDistence : MonoBehaviour {
	/// <summary>
	/// Static, so the total carries across scene loads until reset.
	/// </summary>
	public static float distance=0;
	public Vector3 lastPosition;
	// Use this for initialization
	void Start () {
		lastPosition = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		distance = distance + Vector3.Distance (transform.position, lastPosition);
		lastPosition = transform.position;
	}
}
