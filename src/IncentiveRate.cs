/*
 * Handles a click on the rating prompt: it opens the store page, sets AlreadyRated to 1, adds 1000
 * to coincollected, then hides the prompt.
 */
using UnityEngine;
using UnityEngine.UI;
public class IncentiveRate : MonoBehaviour {

	void Awake () {
	
	}
	
	void Start () {
	
	}
	
	void Update () {
	
	}

	public void Clicked()
	{
		Application.OpenURL("market://details?id=com.example.policecar.transforbike");
		PlayerPrefs.SetInt ("AlreadyRated", 1);
			PlayerPrefs.Save ();

		PlayerPrefs.SetInt("coincollected",PlayerPrefs.GetInt("coincollected")+1000);
		PlayerPrefs.Save ();
		this.gameObject.SetActive (false);
	}

}
