/*
 * Tests the flight-mode switch, the twin shooters, two kinds of enemy health, and the car's water,
 * finish and health failure paths, each driven by Engine frames of a quarter second. Each test
 * builds bare GameObjects, fills the public fields the scripts read, and steps one frame so their
 * start-up code runs before anything is triggered. Results are read from statics such as
 * Controller.isfly, GamePlay.isFly, GamePlay.coins and Application.loadedLevelName, which the
 * Scene constructor's Engine.Reset clears before each test.
 */
using UnityEngine;
using Xunit;

// The flight level.
public class FlightLevelTests : Scene {

	/// <summary>
	/// Builds the other side of a collision as an empty object with only a tag, since the tag is
	/// all the scripts under test compare.
	/// </summary>
	static GameObject Hit (string tag) {
		GameObject other = new GameObject ("Other");
		other.tag = tag;
		return other;
	}

	[Fact]
	public void FlightModeSwitchesEveryPartAndCollisions () {
		GameObject car = new GameObject ("Car");
		helicoptermode heli = car.AddComponent<helicoptermode> ();
		heli.rb = car.AddComponent<Rigidbody> ();
		heli.controller = car.AddComponent<RCCCarControllerV2> ();
		heli.comteroler = car.AddComponent<RCCCarCameraConfig> ();
		heli.carpilott = car.AddComponent<CarPailet> ();
		// The inactiverigidbody component gets the same Rigidbody as the helicopter script, so
		// both act on one body.
		car.AddComponent<inactiverigidbody> ().rb = heli.rb;
		heli.wings = new GameObject ("Wings");
		heli.Heliwings = new GameObject ("HeliWings");
		heli.buttons = new GameObject[] { new GameObject ("Fly"), new GameObject ("Land") };
		// Nine parts, indices 0 to 8: flight mode expects 4, 7 and 8 on, and car mode expects 0 to
		// 3 and 8 on, so part 8 stays on in both.
		heli.carsystem = new GameObject[9];
		for (int i = 0; i < 9; i++)
			heli.carsystem [i] = new GameObject ("Part" + i);
		AirCraftWing wing = Add<AirCraftWing> ("Wing");
		wing.AIrWings = new GameObject ("AirWings");
		// The first frame sets the ground state: air wings hidden, part 7 off and collisions on.
		Engine.Step (0.25f);
		Assert.False (wing.AIrWings.activeSelf);
		Assert.False (heli.carsystem [7].activeSelf);
		Assert.True (heli.rb.detectCollisions);

		// The string "Heli" enters flight mode and "Heli2" leaves it, and each call is followed by
		// one frame before the checks.
		heli.Helicopt ("Heli");
		Engine.Step (0.25f);
		Assert.True (Controller.isfly);
		Assert.False (heli.rb.detectCollisions);
		Assert.True (heli.rb.isKinematic);
		Assert.False (heli.rb.useGravity);
		Assert.False (heli.controller.enabled || heli.comteroler.enabled);
		Assert.True (heli.carpilott.enabled && heli.wings.activeSelf);
		// Fly is buttons[0] and Land is buttons[1], so in the air only Land is offered.
		Assert.False (heli.buttons [0].activeSelf);
		Assert.True (heli.buttons [1].activeSelf);
		// For example i = 7 must be active and i = 3 inactive while flying.
		for (int i = 0; i < 9; i++)
			Assert.Equal (i == 4 || i == 7 || i == 8, heli.carsystem [i].activeSelf);

		heli.Helicopt ("Heli2");
		Engine.Step (0.25f);
		Assert.False (Controller.isfly);
		Assert.True (heli.rb.detectCollisions && heli.rb.useGravity && heli.controller.enabled);
		Assert.False (heli.carpilott.enabled || heli.wings.activeSelf);
		// Back on the ground, parts 4 and 7 are off again while 0 to 3 and 8 are on.
		for (int i = 0; i < 9; i++)
			Assert.Equal (i < 4 || i == 8, heli.carsystem [i].activeSelf);

		// The air wings are switched directly, apart from the flight mode.
		wing.EnableAirWing ();
		Assert.True (wing.AIrWings.activeSelf);
		wing.DisableAirWing ();
		Assert.False (wing.AIrWings.activeSelf);
	}

	[Fact]
	public void ShootFiresOneProjectileFromEachShooterAlongItsForward () {
		// The missile is the prefab each bullet clones, and it needs a Rigidbody so the clone's
		// velocity can be read.
		GameObject missile = new GameObject ("Missile");
		missile.AddComponent<Rigidbody> ();
		fireButton fire = Add<fireButton> ("Fire");
		fire.shooter = new GameObject ("Left");
		fire.shooter2 = new GameObject ("Right");
		fire.shooter.transform.position = new Vector3 (-1, 0, 0);
		fire.shooter2.transform.position = new Vector3 (1, 0, 0);
		// A 90 degree yaw turns forward from +z to +x, so the right shot should fly along x and
		// the left one along z.
		fire.shooter2.transform.rotation = Quaternion.Euler (0, 90, 0);
		foreach (GameObject shooter in new GameObject[] { fire.shooter, fire.shooter2 }) {
			bullet b = shooter.AddComponent<bullet> ();
			b.projectile = missile;
			b.speed = 20;
		}

		fire.Shoot ();
		// Find returns the left shot first, at x = -1 with velocity 20 on z, and checks run to 3
		// decimal places.
		GameObject first = GameObject.Find ("Missile(Clone)");
		Assert.Equal (-1, first.transform.position.x);
		Assert.Equal (20, first.GetComponent<Rigidbody> ().velocity.z, 3);
		Object.Destroy (first);
		// The next Find must return the other clone, so the destroyed one must no longer be found.
		GameObject second = GameObject.Find ("Missile(Clone)");
		Assert.Equal (1, second.transform.position.x);
		Assert.Equal (20, second.GetComponent<Rigidbody> ().velocity.x, 3);
		Assert.Equal (0, second.GetComponent<Rigidbody> ().velocity.z, 3);
		Object.Destroy (second);
		// No clone is left, so Shoot fired exactly two.
		Assert.Null (GameObject.Find ("Missile(Clone)"));
	}

	/// <summary>
	/// Builds a robot whose health is the x scale of the Bar transform, registered as the only
	/// robot of an AllRobotEnemy linked to the given GamePlay, then steps once so start-up runs.
	/// </summary>
	EnemyHeathManager Robot (GamePlay game) {
		GameObject robot = new GameObject ("Robot");
		robot.AddComponent<Animator> ();
		EnemyHeathManager manager = robot.AddComponent<EnemyHeathManager> ();
		manager.Particles = new GameObject ("Sparks");
		manager.particles1 = new GameObject ("Explosion");
		manager.health = new GameObject ("Bar").transform;
		manager.allrobote = Add<AllRobotEnemy> ("Robots");
		manager.allrobote.Robots = new GameObject[] { robot };
		manager.allrobote.gameplay = game;
		Engine.Step (0.25f);
		return manager;
	}

	[Fact]
	public void RobotDiesOnSecondHitPaysCoinsAndComesBack () {
		GamePlay game = Add<GamePlay> ("GamePlay");
		EnemyHeathManager robot = Robot (game);
		robot.gameObject.SendMessage ("OnCollisionEnter", new Collision (Hit ("Enemy")));
		// The first Enemy hit halves the bar from 1 to 0.5, and the sparks last one second.
		Assert.Equal (0.5f, robot.health.localScale.x);
		Assert.True (robot.Particles.activeSelf);
		Run (1);
		Assert.False (robot.Particles.activeSelf);

		robot.gameObject.SendMessage ("OnCollisionEnter", new Collision (Hit ("Enemy")));
		// The second hit is fatal: bool "d" is set on the Animator and an explosion clone appears.
		Assert.True (robot.PlayAnim.GetBool ("d"));
		Assert.NotNull (GameObject.Find ("Explosion(Clone)"));
		Engine.Step (0.25f);
		// The robot is still active one frame after the fatal hit and gone after the second frame.
		Assert.True (robot.gameObject.activeSelf);
		Engine.Step (0.25f);
		Assert.False (robot.gameObject.activeSelf);
		Assert.Equal (1, robot.health.localScale.x);
		// Defeat pays 20 coins and refills the bar to 1 for the robot's return.
		Assert.Equal (20, game.coins);
		// The robot is hidden at 0.5 s; after 9.75 more seconds it is still hidden, and it
		// reappears on the next frame, ten seconds after hiding.
		Run (9.75f);
		Assert.False (robot.gameObject.activeSelf);
		Engine.Step (0.25f);
		Assert.True (robot.gameObject.activeSelf);

		// Two robots defeated within ten seconds each come back ten seconds after their own defeat.
		GameObject other = new GameObject ("Robot2");
		robot.allrobote.Robots = new GameObject[] { robot.gameObject, other };
		robot.allrobote.DeActiveEnemy (0);
		Run (5);
		robot.allrobote.DeActiveEnemy (1);
		Run (5);
		// At ten seconds the first robot is back while the second, hidden at five, stays hidden
		// until fifteen.
		Assert.True (robot.gameObject.activeSelf);
		Assert.False (other.activeSelf);
		Run (5);
		Assert.True (other.activeSelf);
	}

	[Fact]
	public void RobotIgnoresOtherHitsAndSurvivesItsFirst () {
		GamePlay game = Add<GamePlay> ("GamePlay");
		EnemyHeathManager robot = Robot (game);
		// A Player-tagged hit leaves the bar full, since only Enemy hits count.
		robot.gameObject.SendMessage ("OnCollisionEnter", new Collision (Hit ("Player")));
		Assert.Equal (1, robot.health.localScale.x);
		robot.gameObject.SendMessage ("OnCollisionEnter", new Collision (Hit ("Enemy")));
		// Twelve seconds with no second hit show that one hit is never fatal however long it
		// lasts.
		Run (12);
		Assert.False (robot.PlayAnim.GetBool ("d"));
		Assert.Null (GameObject.Find ("Explosion(Clone)"));
		Assert.Equal (0, game.coins);
	}

	[Fact]
	public void EnemyDefeatSpawnsEffectPaysCoinsAndShowsItAgain () {
		GamePlay game = Add<GamePlay> ("GamePlay");
		GameObject enemy = new GameObject ("Enemy");
		// The start position z = 7 is what later hits put the enemy back to.
		enemy.transform.position = new Vector3 (3, 0, 7);
		EnemyHealthScript health = enemy.AddComponent<EnemyHealthScript> ();
		health.particles = new GameObject ("Smoke");
		AllEnemyScript all = Add<AllEnemyScript> ("Enemies");
		all.game = game;
		all.Players = new GameObject[] { enemy };
		health.est = all;
		Engine.Step (0.25f);

		enemy.SendMessage ("OnCollisionEnter", new Collision (Hit ("Player")));
		Assert.Equal (0, game.coins);
		enemy.SendMessage ("OnCollisionEnter", new Collision (Hit ("Enemy")));
		// The particles field now holds the spawned copy, as its clone name shows.
		Assert.Equal ("Smoke(Clone)", health.particles.name);
		Assert.Equal (20, game.coins);
		// Unlike the robot, this enemy is never hidden; it stays active and in place.
		Assert.True (enemy.activeSelf);
		Assert.Equal (7, enemy.transform.position.z);

		// An enemy that has moved is put back at its start.
		enemy.transform.position = new Vector3 (3, 0, 20);
		enemy.SendMessage ("OnCollisionEnter", new Collision (Hit ("Enemy")));
		Assert.Equal (7, enemy.transform.position.z);
	}

	/// <summary>
	/// Builds a car whose health is the x scale of the Health transform, with a splash prefab and a
	/// Loading panel, then steps once.
	/// </summary>
	static CollisonController Car () {
		GameObject car = new GameObject ("Car");
		CollisonController control = car.AddComponent<CollisonController> ();
		control.Ad = new GameObject ("Health").transform;
		control.particles1 = new GameObject ("Splash");
		control.Loading = new GameObject ("Loading");
		Engine.Step (0.25f);
		return control;
	}

	[Fact]
	public void WaterAndFinishFailTheLevel () {
		CollisonController car = Car ();
		car.gameObject.SendMessage ("OnCollisionEnter", new Collision (Hit ("water")));
		// A water hit waits 1.5 s: at 1.25 s nothing has loaded, and the next frame loads
		// FailedLevel and shows Loading.
		Run (1.25f);
		Assert.Null (Application.loadedLevelName);
		Engine.Step (0.25f);
		Assert.Equal ("FailedLevel", Application.loadedLevelName);
		Assert.True (car.Loading.activeSelf);

		Engine.Reset ();
		TriggerScene trigger = Add<TriggerScene> ("Plane");
		trigger.Ad = new GameObject ("Health").transform;
		// With the bar at 0.2, the first Finish trigger does not fail the level but the second
		// does, and it also clears GamePlay.isFly.
		trigger.Ad.localScale = new Vector3 (0.2f, 1, 1);
		trigger.particles1 = new GameObject ("Splash");
		GamePlay.isFly = true;
		trigger.gameObject.SendMessage ("OnTriggerEnter", Hit ("Finish").AddComponent<Collider> ());
		Assert.Null (Application.loadedLevelName);
		trigger.gameObject.SendMessage ("OnTriggerEnter", Hit ("Finish").AddComponent<Collider> ());
		Assert.Equal ("FailedLevel", Application.loadedLevelName);
		Assert.False (GamePlay.isFly);

		// The level name is cleared so the next check cannot pass on the earlier load.
		Application.loadedLevelName = null;
		// Through the trigger, water fails the level at once, without the collision path's wait.
		trigger.gameObject.SendMessage ("OnTriggerEnter", Hit ("water").AddComponent<Collider> ());
		Assert.Equal ("FailedLevel", Application.loadedLevelName);
	}

	[Fact]
	public void NewWaterHitRestartsTheWait () {
		CollisonController car = Car ();
		car.gameObject.SendMessage ("OnCollisionEnter", new Collision (Hit ("water")));
		Run (1);
		// A second hit at 1 s restarts the wait, so nothing loads by 2.25 s and the load comes at
		// 2.5 s, 1.5 s after that hit.
		car.gameObject.SendMessage ("OnCollisionEnter", new Collision (Hit ("water")));
		Run (1.25f);
		Assert.Null (Application.loadedLevelName);
		Engine.Step (0.25f);
		Assert.Equal ("FailedLevel", Application.loadedLevelName);
	}

	[Fact]
	public void SetHealthFailsOnTheThirdCall () {
		CollisonController car = Car ();
		car.SetHealth ();
		car.SetHealth ();
		// Two calls bring the bar to 0 without failing, and only the third fails and clears
		// GamePlay.isFly.
		Assert.Equal (0, car.Ad.localScale.x);
		Assert.Null (Application.loadedLevelName);
		GamePlay.isFly = true;
		car.SetHealth ();
		Assert.Equal ("FailedLevel", Application.loadedLevelName);
		Assert.False (GamePlay.isFly);
	}
}
