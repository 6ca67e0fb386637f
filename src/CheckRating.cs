/*
 * Shows the incentiveRating object at start only when the stored CanRate string is exactly "YES"
 * and AlreadyRated is still 0.
 */
using UnityEngine;
using UnityEngine.UI;
public class CheckRating : MonoBehaviour {

	public GameObject incentiveRating;
	void Start () {
		Debug.Log (PlayerPrefs.GetString ("CanRate"));
		if (PlayerPrefs.GetString ("CanRate") == "YES" && PlayerPrefs.GetInt ("AlreadyRated") == 0) {

			Debug.Log ("In It");
			incentiveRating.SetActive (true);
		}
	}

	void Update () {

	}
}
