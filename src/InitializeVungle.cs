using UnityEngine;

public class InitializeVungle : MonoBehaviour {
	// Which ad ShowVungle asked for.
	public static bool simpleAd, rewardedAd;
}
