// Stand-in for the touch-joystick asset's EasyJoystick and EasyButton. The host sets the stick's
// axis, as a finger on the stick would; the button keeps its offset.
using UnityEngine;

public class EasyJoystick : MonoBehaviour {
	public Vector2 JoystickAxis;
}

public class EasyButton : MonoBehaviour {
	public Vector2 Offset;
}
