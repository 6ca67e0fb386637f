using UnityEngine;

public class Utility {
	/// <summary>
	/// True in the frame the left mouse button goes down with the pointer over the collider.
	/// </summary>
	public static bool isClicked_2D (Collider2D collider) {
		return Input.GetMouseButtonDown (0) && collider.OverlapPoint (Camera.main.ScreenToWorldPoint (Input.mousePosition));
	}
}
