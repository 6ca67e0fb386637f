using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// Timers, distances, unlocks, controls, camera and effects.
public class DriveTests : Scene {

	static Text Label () {
		return Add<Text> ("Label");
	}

	[Fact]
	public void SplashLoadsLevelOneAfterFourSeconds () {
		Add<gotonextlevel> ("Splash");
		Run (4);
		Assert.Equal (-1, Application.loadedLevel);
		Engine.Step (0.25f);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void LevelStartUnpauses () {
		Time.timeScale = 0;
		Add<timescal> ("TimeScale");
		Engine.Step (0.25f);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void TimersShowWholeSecondsAndUnlockCars () {
		unlock1 clock = Add<unlock1> ("Clock");
		clock.myext = Label ();
		unlock2 unlock = Add<unlock2> ("Unlock");
		unlock.myext = Label ();
		unlock.unlocktext = new GameObject ("Unlocked");
		unlock.unlockingtime = 3;
		guiTextShow show = Add<guiTextShow> ("Show");
		show.rateD = new GameObject ("RateD");
		show.rateD.SetActive (false);
		show.timer = Label ();
		Add<unlocktextDestroyed> ("Note");
		Run (2);
		Assert.False (unlock.unlocktext.activeSelf);
		Assert.False (PlayerPrefs.HasKey ("Car2"));
		Assert.NotNull (GameObject.Find ("Note"));
		Run (0.5f);
		Assert.Equal ("Time: 2 Sec", clock.myext.text);
		Assert.Equal ("2", show.timer.text);
		Assert.Null (GameObject.Find ("Note"));

		show.rateD.SetActive (true);
		Run (0.5f);
		Assert.True (unlock.unlocktext.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("Car2"));
		Assert.Equal ("2", show.timer.text);
	}

	[Fact]
	public void TrackersAddUpMovementAndUnlockPastTheThreshold () {
		policeDistence.distance = 0;
		policeDistence police = Add<policeDistence> ("Police");
		police.text = new GameObject ("PoliceText");
		police.text.SetActive (false);
		Engine.Step (0.25f);
		police.transform.position = new Vector3 (3, 0, 0);
		Engine.Step (0.25f);
		police.transform.position = new Vector3 (3, 4, 0);
		Engine.Step (0.25f);
		Assert.Equal (7, policeDistence.distance, 4);
		Assert.False (police.text.activeSelf);
		policeDistence.distance = 12000.02f;
		Engine.Step (0.25f);
		Assert.True (police.text.activeSelf);

		simplecarDistence simple = Add<simplecarDistence> ("Simple");
		simple.text = new GameObject ("SimpleText");
		simple.text.SetActive (false);
		simple.distance = 12000;
		Engine.Step (0.25f);
		Assert.False (PlayerPrefs.HasKey ("Car3"));
		simple.transform.position = new Vector3 (0, 0, 0.5f);
		Engine.Step (0.25f);
		Assert.True (simple.text.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("Car3"));
	}

	[Fact]
	public void HudShowsBikeDistanceAndResetZeroesTheChosenTotal () {
		bikeDistence.distance = 12.9f;
		Add<screendistence> ("Hud").Distance = Label ();
		Add<screendistenceGameO> ("GameOver").Distance = Label ();
		SportsCarDistence.distance = TexiCarDistence.distance = 5;
		ChangCAr.count = 2;
		Add<resetDistence> ("Reset");
		Engine.Step (0.25f);
		Assert.Equal ("Distance: 12", GameObject.Find ("Hud").GetComponent<screendistence> ().Distance.text);
		Assert.Equal ("12", GameObject.Find ("GameOver").GetComponent<screendistenceGameO> ().Distance.text);
		Assert.Equal (0, SportsCarDistence.distance);
		Assert.Equal (5, TexiCarDistence.distance);
	}

	[Fact]
	public void UnlockAllButtonSavesEveryCarOnlyForB () {
		testttttttt unlock = Add<testttttttt> ("UnlockAll");
		unlock.button ("a");
		Assert.False (PlayerPrefs.HasKey ("Car0"));
		unlock.button ("b");
		for (int i = 0; i < 7; i++)
			Assert.Equal (1, PlayerPrefs.GetInt ("Car" + i));
	}

	[Fact]
	public void TouchButtonsHoldFromPointerDownToUp () {
		MonoBehaviour[] buttons = { Add<moveleft> ("Left"), Add<moveright> ("Right"), Add<testingButtonScripts> ("Button") };
		foreach (MonoBehaviour b in buttons)
			((IPointerDownHandler)b).OnPointerDown (new PointerEventData ());
		Assert.True (moveleft.pressing && moveright.pressing && testingButtonScripts.pressing);
		foreach (MonoBehaviour b in buttons)
			((IPointerUpHandler)b).OnPointerUp (new PointerEventData ());
		Assert.False (moveleft.pressing || moveright.pressing || testingButtonScripts.pressing);
	}

	[Fact]
	public void ThirdPersonFindsItsControlsAndFollowsTheJoystick () {
		CNJoystick stick = Add<CNJoystick> ("CNJoystickMovement");
		CNTouchpad pad = Add<CNTouchpad> ("Touchpad");
		GameObject player = new GameObject ("Player");
		Animator anim = player.AddComponent<Animator> ();
		Rigidbody body = player.AddComponent<Rigidbody> ();
		ThirdPersonController control = player.AddComponent<ThirdPersonController> ();
		Engine.Step (0.25f);
		Assert.Same (stick, control.JoyStick);
		Assert.Same (pad, control.TouchPad);

		// Vertical, horizontal, and the vertical velocity they give.
		float[,] cases = { { 0, 0.5f, 0.5f }, { 0.7f, 0, 0.7f }, { 0.8f, 0.3f, 0.8f }, { -0.9f, 0.2f, 0.2f }, { 0, 0, 0.2f } };
		for (int i = 0; i < cases.GetLength (0); i++) {
			stick.SetAxis ("Vertical", cases [i, 0]);
			stick.SetAxis ("Horizontal", cases [i, 1]);
			Engine.Step (0.25f);
			Assert.Equal (new Vector3 (0, cases [i, 2], 0), body.velocity);
		}
		Assert.Equal (0.2f, anim.GetFloat ("Speed"), 4);
	}

	[Fact]
	public void FollowCameraSettlesBehindAndAboveTheTarget () {
		smothfollow follow = Add<smothfollow> ("Camera");
		follow.transform.position = new Vector3 (1, 2, 3);
		Run (1);
		Assert.Equal (new Vector3 (1, 2, 3), follow.transform.position);

		follow.target = new GameObject ("Target").transform;
		follow.target.rotation = Quaternion.Euler (0, 90, 0);
		Run (10);
		Vector3 at = follow.transform.position;
		Assert.Equal (-10, at.x, 3);
		Assert.Equal (5, at.y, 3);
		Assert.Equal (0, at.z, 3);
		Vector3 look = (follow.target.position - at).normalized;
		Assert.Equal (look.x, follow.transform.forward.x, 3);
		Assert.Equal (look.y, follow.transform.forward.y, 3);
	}

	[Fact]
	public void ParticlesFlashForOneSecond () {
		Anim anim = Add<Anim> ("Anim");
		anim.Paricles = new GameObject ("Particles");
		Engine.Step (0.25f);
		Assert.False (anim.Paricles.activeSelf);
		anim.OnChange ();
		Assert.True (anim.Paricles.activeSelf);
		Run (0.75f);
		Assert.True (anim.Paricles.activeSelf);
		Engine.Step (0.25f);
		Assert.False (anim.Paricles.activeSelf);
	}
}
