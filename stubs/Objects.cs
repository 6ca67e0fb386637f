// Stand-in for the game engine's objects (Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform): a plain scene list with no physics and no rendering, so the scripts run on .NET.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		internal bool destroyed;
		public string name;

		// False when null or destroyed, as "if (!target)" needs.
		public static implicit operator bool (Object o) {
			return o != null && !o.destroyed;
		}

		// Clones a GameObject (name, tag, active state, its components with their field values) at that pose.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject from = (GameObject)original;
			GameObject clone = new GameObject (from.name + "(Clone)");
			clone.tag = from.tag;
			clone.active = from.active;
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			clone.transform.localScale = from.transform.localScale;
			foreach (Component c in from.components) {
				if (!(c is Transform)) {
					Component copy = (Component)c.MemberwiseClone ();
					copy.gameObject = clone;
					copy.awoken = copy.started = false;
					clone.components.Add (copy);
				}
			}
			return clone;
		}

		public static void Destroy (Object obj) {
			obj.destroyed = true;
			GameObject go = obj as GameObject;
			if (go != null) {
				Engine.objects.Remove (go);
				foreach (Component c in go.components)
					c.destroyed = true;
			}
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal bool active = true;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed; } }

		// Activating an inactive object calls OnEnable again on its awoken behaviours.
		public void SetActive (bool value) {
			bool was = active;
			active = value;
			if (value && !was) {
				foreach (MonoBehaviour b in Engine.Behaviours (this))
					if (b.awoken && b.enabled)
						Engine.Call (b, "OnEnable");
			}
		}

		public T AddComponent<T> () where T : Component, new () {
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : class {
			foreach (Component c in components)
				if (c is T)
					return c as T;
			return null;
		}

		// Active objects only, else null.
		public static GameObject Find (string name) {
			return Engine.objects.Find (o => o.name == name && o.active);
		}

		// How the host delivers OnCollisionEnter(Collision) and OnTriggerEnter(Collider).
		public void SendMessage (string methodName, object value) {
			foreach (MonoBehaviour b in Engine.Behaviours (this))
				Engine.Call (b, methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		internal bool awoken, started;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : class {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		// Calls that method, private too, once its time has come.
		public void Invoke (string methodName, float time) {
			Engine.invokes.Add ((this, methodName, Time.time + time));
		}

		public void CancelInvoke () {
			Engine.invokes.RemoveAll (p => p.owner == this);
		}

		// Runs the iterator to its first yield at once, then one step a frame.
		public void StartCoroutine (IEnumerator routine) {
			Engine.Resume (this, routine);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler (value.x, value.y, value.z); }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void LookAt (Transform target) {
			rotation = Quaternion.LookRotation (target.position - position);
		}
	}
}
