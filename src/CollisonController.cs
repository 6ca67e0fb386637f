/*
 * Fails the level in two ways. A water hit spawns particles and loads "FailedLevel" 1.5 seconds
 * later. Each SetHealth call shrinks the Ad bar by 0.5 on x until x is at or below zero, then
 * loads that scene at once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class CollisonController : MonoBehaviour 
{
	public Transform Ad;

	public GameObject internsic;
	public GameObject particles1;
	public GameObject Loading;
	// Use this for initialization
	void Start () 
	{
		Loading.SetActive (false);
	}

	void OnCollisionEnter(Collision other)
	{
		if (other.gameObject.tag == "water") {
			particles1 = Instantiate (particles1, this.transform.position, Quaternion.FromToRotation (Vector3.up, transform.position)) as GameObject;
			// Each water hit cancels the pending CallEnd, so the 1.5 second delay restarts.
			CancelInvoke ();
			Invoke("CallEnd",1.5f);
		}
			
	}

	void CallEnd()
	{
		Loading.SetActive (true);
		Application.LoadLevel ("FailedLevel");
	}


	public void SetHealth()
	{
		// With x starting at 1, the first two calls shrink the bar to 0.5 and then 0, and the
		// third call fails the level.
		if (Ad.localScale.x <= 0f) {


			particles1 = Instantiate (particles1, this.transform.position, Quaternion.FromToRotation (Vector3.up, transform.position)) as GameObject;
			GamePlay.isFly = false;
			Loading.SetActive (true);
			Application.LoadLevel ("FailedLevel");
		
		} else {
			Ad.localScale -= new Vector3 (0.5f, 0, 0);
		}
			
	}
	// Update is called once per frame
	void Update ()
	{
}

}
