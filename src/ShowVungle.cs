/*
 * Plays a plain or rewarded Vungle ad. Each method first sets the matching static flag on
 * InitializeVungle, then hides both text objects.
 */
using UnityEngine;
using System;
public class ShowVungle : MonoBehaviour
{

	public GameObject simpleText;
	public GameObject rewardedText;
	
	void Start()
	{

	}
	void Update()
	{
	}

	public void ShowAd()
	{
        InitializeVungle.simpleAd = true;
        Vungle.playAd(false, String.Empty, 6);
		TurnOffText();
	}

	public void ShowRewarded()
	{
        InitializeVungle.rewardedAd = true;  
		Vungle.playAd(true, "TestTag", 6);
		TurnOffText();
	}

	void TurnOffText()
	{
		simpleText.SetActive(false);
		rewardedText.SetActive(false);
	}
}
