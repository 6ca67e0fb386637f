using UnityEngine;

public class fireButton : MonoBehaviour {

	public GameObject shooter;
	public GameObject shooter2;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Fires both shooters together; each must carry a bullet component.
	/// </summary>
	public void Shoot(){

		shooter.GetComponent<bullet> ().onFireButton ();
		shooter2.GetComponent<bullet> ().onFireButton ();
	}
}
