/*
 * Tests the menu buttons by clicking screen points through Engine.Click and stepping a frame, so a
 * click only counts when it lands on the button's 2D collider as seen by the main camera. It also
 * checks the energy gate on starting a level, the premium pack, and ad requests. Results are read
 * from Application.loadedLevel, which stays -1 when nothing has loaded, and from loadedLevelName,
 * openedURL, PlayerPrefs and the ad statics.
 */
using UnityEngine;
using Xunit;

// Buttons clicked through their 2D colliders, the premium pack and ads.
public class MenuTests : Scene {

	// A camera at the origin and a button there, so the screen's centre is over the button.
	static T Button<T> () where T : Component, new () {
		GameObject camera = new GameObject ("Main Camera");
		// The MainCamera tag is what Camera.main looks for, so the click can be cast from this
		// camera.
		camera.tag = "MainCamera";
		camera.AddComponent<Camera> ();
		T button = Add<T> ("Button");
		// The collider is what a click must hit, and a click away from it does nothing.
		button.gameObject.AddComponent<Collider2D> ();
		return button;
	}

	/// <summary>
	/// Clicks are only handled when a frame runs, so each click is followed by one step.
	/// </summary>
	static void ClickCentre () {
		Engine.Click (Screen.width / 2, Screen.height / 2);
		Engine.Step (0.25f);
	}

	[Fact]
	public void PlayLoadsLevelOneUnlessTheRatePanelIsOpen () {
		mainme play = Button<mainme> ();
		play.rate = new GameObject ("Rate");
		play.rate.SetActive (false);
		ClickCentre ();
		Assert.Equal (1, Application.loadedLevel);

		// Resets to the -1 sentinel so the blocked click can be told apart from the earlier load.
		Application.loadedLevel = -1;
		play.rate.SetActive (true);
		ClickCentre ();
		Assert.Equal (-1, Application.loadedLevel);
	}

	[Fact]
	public void ClickCountsOnlyOverTheColliderAndInOneFrame () {
		mainme play = Button<mainme> ();
		play.rate = new GameObject ("Rate");
		play.rate.SetActive (false);
		// The corner (0, 0) misses the collider at the centre, so nothing loads.
		Engine.Click (0, 0);
		Engine.Step (0.25f);
		Assert.Equal (-1, Application.loadedLevel);

		ClickCentre ();
		// The frame after a click must not handle it again, so loadedLevel stays -1.
		Application.loadedLevel = -1;
		Engine.Step (0.25f);
		Assert.Equal (-1, Application.loadedLevel);
	}

	[Fact]
	public void MoreGamesOpensTheDeveloperPage () {
		Button<moregames> ();
		ClickCentre ();
		Assert.Equal ("https://play.google.com/store/apps/developer?id=Example+Studio", Application.openedURL);
	}

	[Fact]
	public void StartSpendsEnergyAndLoadsTheChosenCar () {
		replyGUIStule start = Button<replyGUIStule> ();
		start.notEnoughEnergy = new GameObject ("NotEnough");
		start.later = new GameObject ("Later");
		start.notEnoughEnergy.SetActive (false);
		start.later.SetActive (false);
		PlayerPrefs.SetInt ("EnergyRemainning", 2);
		// With count 1 the chosen car is the bike scene, and starting costs one energy, from 2 to
		// 1.
		ChangCAr.count = 1;
		ClickCentre ();
		Assert.Equal ("bike", Application.loadedLevelName);
		Assert.Equal (1, PlayerPrefs.GetInt ("EnergyRemainning"));

		Application.loadedLevelName = null;
		PlayerPrefs.SetInt ("EnergyRemainning", 0);
		ClickCentre ();
		Assert.True (start.notEnoughEnergy.activeSelf);
		Assert.Null (Application.loadedLevelName);

		PlayerPrefs.SetInt ("EnergyRemainning", 2);
		// The NotEnough panel from the last click is still shown, so this click does nothing, and
		// with the Later panel shown the next click does nothing either, so energy stays 2.
		ClickCentre ();
		start.notEnoughEnergy.SetActive (false);
		start.later.SetActive (true);
		ClickCentre ();
		Assert.Equal (2, PlayerPrefs.GetInt ("EnergyRemainning"));
		Assert.Null (Application.loadedLevelName);
	}

	[Fact]
	public void PremiumPackUnlocksAllOnlyWhenPaid () {
		Add<InAppBtn> ("OpenIAB");
		unlockAllINapp pack = Add<unlockAllINapp> ("Premium");
		pack.Purchase = new GameObject ("PurchaseButton");
		pack.Purchase.SetActive (false);
		Engine.Step (0.25f);
		// Start-up creates the PurchaseCar key and shows the purchase button while the pack is
		// unpaid.
		Assert.True (PlayerPrefs.HasKey ("PurchaseCar"));
		Assert.True (pack.Purchase.activeSelf);

		// Unpaid, unlockAll leaves PurchaseCar at 0 and unlocks no car.
		pack.unlockAll ();
		Assert.Equal (0, PlayerPrefs.GetInt ("PurchaseCar"));
		Assert.False (PlayerPrefs.HasKey ("Car0"));

		OpenIAB.answersPaid = true;
		pack.unlockAll ();
		Assert.Equal (1, PlayerPrefs.GetInt ("PurchaseCar"));
		// Paid, cars Car0 to Car6 are all set to 1.
		for (int i = 0; i < 7; i++)
			Assert.Equal (1, PlayerPrefs.GetInt ("Car" + i));

		// A new pack object started after payment hides its purchase button.
		unlockAllINapp again = Add<unlockAllINapp> ("PremiumAgain");
		again.Purchase = new GameObject ("PurchaseButton2");
		Engine.Step (0.25f);
		Assert.False (again.Purchase.activeSelf);
	}

	[Fact]
	public void AdsAskTheSdkAndHideBothPrompts () {
		ShowVungle ads = Add<ShowVungle> ("Ads");
		ads.simpleText = new GameObject ("Simple");
		ads.rewardedText = new GameObject ("Rewarded");
		InitializeVungle.simpleAd = InitializeVungle.rewardedAd = false;
		ads.ShowAd ();
		Assert.True (InitializeVungle.simpleAd);
		// The simple ad is requested as not rewarded with an empty tag, and both prompts are
		// hidden.
		Assert.Equal ((false, "", 6), Vungle.lastAd);
		Assert.False (ads.simpleText.activeSelf || ads.rewardedText.activeSelf);

		ads.ShowRewarded ();
		Assert.True (InitializeVungle.rewardedAd);
		Assert.Equal ((true, "TestTag", 6), Vungle.lastAd);
	}
}
