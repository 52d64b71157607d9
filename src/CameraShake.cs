/*
 * Shakes the object vertically each frame, flipping direction every frame and shrinking the offset
 * by ShakeYSpeed every second frame.
 */
using UnityEngine;

public class CameraShake : MonoBehaviour {
	public float ShakeY = 10.8f;
	public float ShakeYSpeed = 0.8f;
	
	public void setShake (float someY) {
		ShakeY = someY;
	}
	
	// Update is called once per frame
	void Update () {
		Vector2 UpandDown = new Vector2 (0f, ShakeY);
		// The value is scaled only while negative, so it decays once per up-and-down pair: 10.8,
		// -10.8, 8.64, -8.64, 6.91 and so on.
		if (ShakeY < 0)
			ShakeY *= ShakeYSpeed;
		ShakeY = -ShakeY;
		transform.Translate (UpandDown, Space.Self);
	}
}
