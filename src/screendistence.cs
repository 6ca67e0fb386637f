using UnityEngine;
using UnityEngine.UI;

public class screendistence : MonoBehaviour {
	public Text Distance;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The cast truncates, so 12.9 shows as "Distance: 12".
		Distance.text="Distance: "+(int)bikeDistence.distance;
	
	}
}
