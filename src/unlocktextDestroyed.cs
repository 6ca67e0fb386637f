using UnityEngine;

public class unlocktextDestroyed : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Removes this object two seconds after it starts.
		Invoke ("destorty", 2);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void destorty(){
		Destroy (gameObject);
	}
}
