// Stand-in for the vehicle-physics asset: behaviours with nothing more, which helicoptermode
// switches on and off.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour {
}

public class RCCCarCameraConfig : MonoBehaviour {
}
