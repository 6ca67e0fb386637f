/*
 * When this object is hit by one tagged "Enemy", it spawns a copy of the particles object here. It
 * then has the AllEnemyScript remove and reset the enemy at index number.
 */
using UnityEngine;

public class EnemyHealthScript :MonoBehaviour
{
	public int number;
	public int count;
	public AllEnemyScript est;
	public GameObject particles;

	// Use this for initialization
	void Start () {
		count = 0;
		particles.SetActive (false);
	}
	
   void OnCollisionEnter(Collision other)
		{	
		if (other.gameObject.tag == "Enemy") {
			CheckPlayer ();
		}
	}

	void CheckPlayer()
	{
		particles = Instantiate (particles, this.transform.position, Quaternion.FromToRotation (Vector3.up, transform.position)) as GameObject;
		est.RemoveObject (number);
	}
	// Update is called once per frame
	void Update () {
		
	}
}
