using UnityEngine;
using UnityEngine.UI;

public class screendistenceGameO : MonoBehaviour {
	public Text Distance;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Shows the bare truncated number; 12.9 displays as 12.
		Distance.text=string.Empty+(int)bikeDistence.distance;
	
	}
}
