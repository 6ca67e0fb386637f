using UnityEngine;

public class policeDistence : MonoBehaviour {
	/// <summary>
	/// Static, so the total carries across scene loads until reset.
	/// </summary>
	public static float distance=0;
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
		// Past the threshold the text is reactivated on every frame.
		if (distance >= 12000.02f) {
			
			Debug.Log("floatingggggg...");
			text.SetActive(true);
		}
	}
}
