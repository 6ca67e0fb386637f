/*
 * Times play in whole seconds on myext and, from unlockingtime on, shows unlocktext and saves key
 * "Car4" as 1 each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class unlock4 : MonoBehaviour {

public Text myext;
	public float timer;
	public static int convertimer;
	public GameObject unlocktext;
	public int unlockingtime;
	// Use this for initialization
	void Start () {
		unlocktext.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		
		timer += Time.deltaTime;
		// The cast truncates, so a timer of 4.9 seconds shows and compares as 4.
		convertimer = (int)timer;
		myext.text = "Time: " + convertimer + " Sec";
		if (convertimer >= unlockingtime) {
			unlocktext.SetActive (true);
			PlayerPrefs.SetInt("Car" + 4 , 1);
			PlayerPrefs.Save();
			
		}
	}
}
