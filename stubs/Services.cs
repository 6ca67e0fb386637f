// Stand-in for the game engine's services and components (Time, Screen, Debug, PlayerPrefs,
// Application, Input, Camera, colliders, Rigidbody, Animator): plain records, no physics or rendering.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public static class Time {
		public static float time, deltaTime, timeScale = 1;
	}

	// Set by the host.
	public static class Screen {
		public static int width = 800, height = 600;
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	// Kept in memory; a missing key gives 0 or "".
	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static int GetInt (string key) {
			return prefs.TryGetValue (key, out object v) && v is int i ? i : 0;
		}

		public static string GetString (string key) {
			return prefs.TryGetValue (key, out object v) && v is string s ? s : "";
		}

		public static void SetInt (string key, int value) {
			prefs [key] = value;
		}

		public static void SetString (string key, string value) {
			prefs [key] = value;
		}

		public static bool HasKey (string key) {
			return prefs.ContainsKey (key);
		}

		public static void Save () {
		}

		public static void DeleteAll () {
			prefs.Clear ();
		}
	}

	// Scenes are not part of the project: a load is recorded and printed.
	public static class Application {
		public static int loadedLevel = -1;
		public static string loadedLevelName, openedURL;

		public static void LoadLevel (int index) {
			loadedLevel = index;
			Debug.Log ("LoadLevel " + index);
		}

		public static void LoadLevel (string name) {
			loadedLevelName = name;
			Debug.Log ("LoadLevel " + name);
		}

		public static void OpenURL (string url) {
			openedURL = url;
			Debug.Log ("OpenURL " + url);
		}
	}

	// The host presses the left mouse button through Engine.Click, for one frame.
	public static class Input {
		internal static bool pressed;
		public static Vector3 mousePosition;

		public static bool GetMouseButtonDown (int button) {
			return button == 0 && pressed;
		}
	}

	public class Camera : Behaviour {
		// The camera on the active object tagged MainCamera.
		public static Camera main {
			get {
				GameObject o = Engine.objects.Find (g => g.tag == "MainCamera" && g.active);
				return o == null ? null : o.GetComponent<Camera> ();
			}
		}

		// Orthographic: the screen's height spans ten world units around the camera.
		public Vector3 ScreenToWorldPoint (Vector3 p) {
			float unit = 10f / Screen.height;
			return transform.position + new Vector3 ((p.x - Screen.width / 2f) * unit, (p.y - Screen.height / 2f) * unit, 0);
		}
	}

	// A box of the transform's scale around its position.
	public class Collider2D : Behaviour {
		public bool OverlapPoint (Vector2 point) {
			Vector3 p = transform.position, s = transform.localScale;
			return Math.Abs (point.x - p.x) <= s.x / 2 && Math.Abs (point.y - p.y) <= s.y / 2;
		}
	}

	public class Collider : Component {
	}

	public class Collision {
		public GameObject gameObject;

		public Collision (GameObject other) {
			gameObject = other;
		}
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool useGravity = true, isKinematic, detectCollisions = true;
	}

	public class Animator : Behaviour {
		Dictionary<string, object> values = new Dictionary<string, object> ();

		public void SetBool (string name, bool value) {
			values [name] = value;
		}

		public void SetFloat (string name, float value) {
			values [name] = value;
		}

		public bool GetBool (string name) {
			return values.TryGetValue (name, out object v) && (bool)v;
		}

		public float GetFloat (string name) {
			return values.TryGetValue (name, out object v) ? (float)v : 0;
		}
	}

	public class GUIStyle {
	}
}
