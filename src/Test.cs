using UnityEngine;

public class Test : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	void OnCollisionEnter(Collision other){	
		
		if (other.gameObject.tag == "Enemy") {
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
