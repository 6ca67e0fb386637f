using UnityEngine;

public class winggenerate : MonoBehaviour {

	private float time;
		// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Steps 0.0003 per frame, so time passes 1.2 after 4000 frames at any frame rate.
		time += 0.0003f;
		
		if(time < 1.2f){
		transform.localScale = new Vector3(Mathf.Lerp(1, 1, time), Mathf.Lerp(1, 1, time),Mathf.Lerp(1, 1, time));
		}
	}
}
