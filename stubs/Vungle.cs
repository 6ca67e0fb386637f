// Stand-in for the ad SDK: records and prints each request and shows no ad.
using UnityEngine;

public static class Vungle {
	public static (bool rewarded, string tag, int orientation)? lastAd;

	public static void playAd (bool rewarded, string tag, int orientation) {
		lastAd = (rewarded, tag, orientation);
		Debug.Log ("Ad requested: " + lastAd);
	}
}
