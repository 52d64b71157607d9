// Stand-in for the tank asset's TankController and CamView. The controller drives its object:
// forward by Vertical, turning by Horizontal, held while WheelBreak is set. CamView is empty.
using UnityEngine;

public class TankController : MonoBehaviour {
	public float Vertical;
	public float Horizontal;
	public float WheelBreak;
	public float Speed = 10;
	public float TurnSpeed = 30;

	void Update() {
		if (WheelBreak > 0) {
			return;
		}
		transform.Translate(Vector3.forward * Vertical * Speed * Time.deltaTime);
		transform.Rotate(0, Horizontal * TurnSpeed * Time.deltaTime, 0);
	}
}

public class CamView : MonoBehaviour {
}
