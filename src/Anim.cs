using UnityEngine;

public class Anim : MonoBehaviour
{
	public GameObject Paricles;
	// Use this for initialization
	void Start () {
		Paricles.SetActive (false);
	}

	public void OnChange()
	{
		Paricles.SetActive (true);
		// Particles stay visible for one second, then CancelUpdate hides them.
		Invoke ("CancelUpdate", 1);

	}
	void CancelUpdate()
	{
		Paricles.SetActive (false);

	}
	// Update is called once per frame
	void Update () {
	}
}
