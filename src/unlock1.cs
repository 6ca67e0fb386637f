using UnityEngine;
using UnityEngine.UI;

public class unlock1 : MonoBehaviour {
	
public Text myext;
	public float timer;
	public static int convertimer;
	public GameObject unlocktext;
	public int unlockingtime;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		timer += Time.deltaTime;
		// Whole seconds, truncated and static; guiTextShow reads this for its text.
		convertimer = (int)timer;
		myext.text = "Time: " + convertimer + " Sec";
		
		
	}
}
