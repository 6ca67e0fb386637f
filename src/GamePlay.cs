using UnityEngine;

public class GamePlay : MonoBehaviour {
	// Coins won by defeating enemies.
	public int coins;
	public static bool isFly;
}
