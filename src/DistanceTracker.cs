using UnityEngine;

/// <summary>
/// A car's distance tracker like policeDistence, with no text or unlock of its own; T is the
/// tracker, so each keeps a static total of its own.
/// </summary>
public class DistanceTracker<T> : MonoBehaviour {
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
