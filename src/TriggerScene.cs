/*
 * Handles trigger contacts. Each "Finish"-tagged contact shrinks Ad along x. Once that width
 * reaches zero, or on any "water" contact, the code spawns particles and loads the failed level.
 */
using UnityEngine;

public class TriggerScene : MonoBehaviour {

	public Transform Ad;
	public GameObject particles1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other)
	{
        Debug.Log ("ABCDEFGHIJK");
		if(other.gameObject.tag=="Finish")
		{
			// Starting from an x scale of 1, about ten contacts bring it to zero.
			Ad.localScale-=new Vector3(0.1f,0,0);	
            Debug.Log ("FINISH");
			if(Ad.localScale.x<=0)
			{
				// Clears the static flight flag before the scene is left.
				GamePlay.isFly=false;
				particles1=Instantiate(particles1,this.transform.position,Quaternion.FromToRotation(Vector3.up,this.transform.position))as GameObject;
				Application.LoadLevel("FailedLevel");
			}
		}


		if(other.gameObject.tag=="water")
		{
			particles1=Instantiate(particles1,this.transform.position,Quaternion.FromToRotation(Vector3.up,this.transform.position))as GameObject;
			Application.LoadLevel("FailedLevel");
		}
	}
}
