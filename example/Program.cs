// The start: does the engine's part for the flight level. It builds the level's objects as its
// scene would hold them, runs frames, switches to flight, fires at a robot, delivers the hits,
// waits out the respawn, lands, and prints what the scripts did.
using UnityEngine;
using UnityEngine.UI;

class Program {

	static T Add<T> (string name) where T : Component, new () {
		return new GameObject (name).AddComponent<T> ();
	}

	static void Run (float seconds) {
		for (float t = 0; t < seconds; t += 0.1f)
			Engine.Step (0.1f);
	}

	static void Main () {
		Engine.Reset ();
		GamePlay game = Add<GamePlay> ("GamePlay");

		// The car, with the parts helicoptermode switches.
		GameObject car = new GameObject ("PoliceCar");
		helicoptermode heli = car.AddComponent<helicoptermode> ();
		heli.rb = car.AddComponent<Rigidbody> ();
		heli.controller = car.AddComponent<RCCCarControllerV2> ();
		heli.comteroler = car.AddComponent<RCCCarCameraConfig> ();
		heli.carpilott = car.AddComponent<CarPailet> ();
		heli.carpilott.enabled = false;
		car.AddComponent<inactiverigidbody> ().rb = heli.rb;
		car.AddComponent<bikeDistence> ();
		heli.wings = new GameObject ("Wings");
		heli.Heliwings = new GameObject ("HeliWings");
		heli.buttons = new GameObject[] { new GameObject ("FlyButton"), new GameObject ("LandButton") };
		heli.carsystem = new GameObject[9];
		for (int i = 0; i < 9; i++)
			heli.carsystem [i] = new GameObject ("CarPart" + i);
		Text hud = Add<Text> ("DistanceText");
		Add<screendistence> ("DistanceHUD").Distance = hud;

		// Two shooters under the fire button; their projectile is what hurts robots.
		GameObject missile = new GameObject ("Missile");
		missile.tag = "Enemy";
		missile.AddComponent<Rigidbody> ();
		fireButton fire = Add<fireButton> ("FireButton");
		fire.shooter = new GameObject ("ShooterLeft");
		fire.shooter2 = new GameObject ("ShooterRight");
		foreach (GameObject shooter in new GameObject[] { fire.shooter, fire.shooter2 }) {
			bullet b = shooter.AddComponent<bullet> ();
			b.projectile = missile;
			b.speed = 40;
		}
		fire.shooter.transform.position = new Vector3 (-1, 1, 2);
		fire.shooter2.transform.position = new Vector3 (1, 1, 2);

		// A robot with its Animator and health bar, under AllRobotEnemy.
		GameObject robot = new GameObject ("Robot");
		robot.transform.position = new Vector3 (0, 0, 30);
		robot.AddComponent<Animator> ();
		EnemyHeathManager health = robot.AddComponent<EnemyHeathManager> ();
		health.Particles = new GameObject ("HitParticles");
		health.particles1 = new GameObject ("Explosion");
		health.health = new GameObject ("HealthBar").transform;
		AllRobotEnemy robots = Add<AllRobotEnemy> ("Robots");
		robots.Robots = new GameObject[] { robot };
		robots.gameplay = game;
		health.allrobote = robots;

		// Drive 25 units along z, then fly.
		for (int i = 0; i < 50; i++) {
			car.transform.position += new Vector3 (0, 0, 0.5f);
			Engine.Step (0.1f);
		}
		Debug.Log ("HUD after driving: " + hud.text);
		heli.Helicopt ("Heli");
		Engine.Step (0.1f);
		Debug.Log ("Flying: " + Controller.isfly + ", wings shown: " + heli.wings.activeSelf + ", collisions: " + heli.rb.detectCollisions);

		fire.Shoot ();
		foreach (string name in new string[] { "Missile(Clone)", "Missile(Clone)" }) {
			GameObject shot = GameObject.Find (name);
			Debug.Log ("Shot at " + shot.transform.position + " moving " + shot.GetComponent<Rigidbody> ().velocity);
			robot.SendMessage ("OnCollisionEnter", new Collision (shot));
			Object.Destroy (shot);
			Debug.Log ("Robot hit: health bar " + health.health.localScale.x + ", dying: " + robot.GetComponent<Animator> ().GetBool ("d"));
		}
		Run (1);
		Debug.Log ("Robot active: " + robot.activeSelf + ", coins: " + game.coins + ", health bar " + health.health.localScale.x);
		Run (10);
		Debug.Log ("Robot back after 10 s: " + robot.activeSelf);

		heli.Helicopt ("Heli2");
		Engine.Step (0.1f);
		Debug.Log ("Landed: flying " + Controller.isfly + ", collisions: " + heli.rb.detectCollisions + ", car controller: " + heli.controller.enabled);
		Debug.Log ("HUD: " + hud.text + "; coins: " + game.coins);
	}
}
