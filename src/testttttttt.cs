using UnityEngine;

public class testttttttt : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void button(string a){
	
		// Argument "b" unlocks keys Car0 to Car6; others do nothing.
		if (a == "b") {
			
			for(int i=0; i < 7;i++){
				
				PlayerPrefs.SetInt ("Car" + i, 1);
				PlayerPrefs.Save ();
				
			}
			
		}
	}
}
