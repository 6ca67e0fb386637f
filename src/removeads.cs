using UnityEngine;
using UnityEngine.Advertisements;

public class removeads : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
		}
		}

	void RewrdClick ()
	{
	}
}
