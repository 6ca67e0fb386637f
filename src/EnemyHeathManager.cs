/*
 * Uses the x scale of a bar as a robot's health. Each "Enemy" hit removes 0.5 and shows particles
 * for a second. At zero or below, the bar is clamped to 0, the "d" animator flag is set and an
 * explosion is spawned. Half a second later the bar is reset to 1 and AllRobotEnemy deactivates
 * the robot by number.
 */
using UnityEngine;

public class EnemyHeathManager : MonoBehaviour {
	public int count;
	public AllRobotEnemy allrobote;
	public GameObject Particles;
	public GameObject particles1;
	public Transform health;
	public Animator PlayAnim;
	public int number;
	void Start () {

		count = 0;
		PlayAnim = gameObject.GetComponent<Animator> ();
		Particles.SetActive (false);
	}

	void OnCollisionEnter(Collision other)
	{


		if (other.gameObject.tag == "Enemy") {
			PlayerEnd ();
		}
	}




	public void PlayerEnd()
	{
		
		health.localScale -= new Vector3 (0.5f, 0, 0);
		Particles.SetActive (true);
		Invoke ("CloseParticles",1f);

		if (health.localScale.x <= 0f) {
			health.localScale = new Vector3 (0, health.localScale.y, health.localScale.z);
			PlayAnim.SetBool ("d", true);
			CloseParticles ();
			// CloseParticles has just run, so its pending call is dropped here, leaving only
			// DeActiveParticles scheduled.
			CancelInvoke ();
			particles1 = Instantiate (particles1, this.transform.position, Quaternion.FromToRotation (Vector3.up, transform.position)) as GameObject;

			Invoke ("DeActiveParticles",0.5f);

		}

	}


	void DeActiveParticles()
	{


		health.localScale = new Vector3 (1, health.localScale.y, health.localScale.z);


		allrobote.DeActiveEnemy (number);
	}

	void CloseParticles()
	{
		Particles.SetActive (false);
	}
	// Update is called once per frame
	void Update () {
		
	}
}
