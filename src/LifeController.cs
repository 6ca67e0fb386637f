using UnityEngine;

public class LifeController :MonoBehaviour
{
	public GamePlay Life;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
