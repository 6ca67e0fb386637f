/*
 * Mirrors unlock1's elapsed whole seconds into a UI text, but only while the rateD object is
 * inactive in the hierarchy.
 */
using UnityEngine;
using UnityEngine.UI;

public class guiTextShow : MonoBehaviour {
	
	
	
	public GUIStyle mygui;
	public int myPOSX;
	
	private Vector3 rectPosition;
	public int myPOSy;
	public int x;
	public int y;
	public GameObject rateD;
	public Text timer;

	void Start () {
		
	}
	
	void Update () {
		
	}
	void OnGUI(){
		
		if (!rateD.activeInHierarchy){
		timer.text = string.Empty + unlock1.convertimer;
	}
	
}
}
