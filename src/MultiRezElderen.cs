/*
 * Awake computes the width-to-height screen ratio, truncated to two decimals (1.7777 becomes
 * 1.77).
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class MultiRezElderen : MonoBehaviour {

	bool dialogue = true;



	void Awake()
	{
		float ratio = (float)Screen.width/Screen.height;
		ratio = Mathf.Floor(ratio*100f)/100f;
	}



}
