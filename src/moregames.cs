/*
 * Opens an external store page whenever this object's 2D collider reports a click.
 */
using UnityEngine;

public class moregames : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
		}
	}
}
