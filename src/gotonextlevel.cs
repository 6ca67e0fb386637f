using UnityEngine;

public class gotonextlevel : MonoBehaviour {

	// Use this for initialization
	void Start () {

	// Loads build index 1 four seconds after this object starts.
	Invoke ("nextlevel", 4);
	
	}
	
	public void nextlevel(){
		Application.LoadLevel (1);
	}

}
