/*
 * On scene start, zeroes one static distance total chosen by ChangCAr.count. Counts 4 and 5 both
 * reset TotalDistnece, and any other count resets nothing.
 */
using UnityEngine;

public class resetDistence : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (ChangCAr.count == 0) {
			SchoolBusDistence.distance=0;
		}
		if (ChangCAr.count == 1) {
			ambulenceDistence.distance=0;
		}
		if (ChangCAr.count == 2) {
			SportsCarDistence.distance=0;
		}
		if (ChangCAr.count == 3) {
			TexiCarDistence.distance=0;
		}
		if (ChangCAr.count == 4) {
			TotalDistnece.distance=0;
		}
		
		
		if (ChangCAr.count == 5){
			TotalDistnece.distance=0;
		}
		
		
	}
			
	
	// Update is called once per frame
	void Update () {
	
	}
}
