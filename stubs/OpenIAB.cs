// Stand-in for the in-app billing plugin: it reaches no store and answers unpaid, always. Only a
// test's own call may make it answer paid: the setter is visible to the test assembly alone.
using UnityEngine;

public static class OpenIAB {
	public static bool answersPaid { get; internal set; }

	public static bool Purchase (string sku) {
		Debug.Log ("Purchase " + sku + ": " + (answersPaid ? "paid" : "unpaid"));
		return answersPaid;
	}
}
