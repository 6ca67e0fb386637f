using UnityEngine;

public class timescal : MonoBehaviour {

	// Use this for initialization
	void Start () {

// timeScale persists across scenes, so this undoes any carried-over pause.
Time.timeScale=1;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
