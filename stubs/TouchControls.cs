// Stand-in for the touch-controls asset: each axis gives the value that the touch, that is the
// host, set on it.
using System.Collections.Generic;
using UnityEngine;

public class CNJoystick : MonoBehaviour {
	Dictionary<string, float> axes = new Dictionary<string, float> ();

	public float GetAxis (string axisName) {
		axes.TryGetValue (axisName, out float value);
		return value;
	}

	public void SetAxis (string axisName, float value) {
		axes [axisName] = value;
	}
}

public class CNTouchpad : CNJoystick {
}
