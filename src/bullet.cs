using UnityEngine;

public class bullet : MonoBehaviour {

	public GameObject projectile;
	public float speed;

	/// <summary>
	/// Fires one projectile from this shooter's pose, moving along its forward.
	/// </summary>
	public void onFireButton () {
		GameObject shot = Instantiate (projectile, transform.position, transform.rotation) as GameObject;
		shot.GetComponent<Rigidbody> ().velocity = transform.forward * speed;
	}
}
