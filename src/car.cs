using UnityEngine;

/// <summary>
/// A car that drives ahead. rayastcScan sets collideDetect and roatAng; Crasher calls Dead.
/// </summary>
public class car : MonoBehaviour {
	public float speed = 5;
	public int collideDetect;
	public float roatAng;
	
	// Update is called once per frame
	void Update () {
		transform.Translate (Vector3.forward * speed * Time.deltaTime);
		// While collideDetect is 1 the car turns roatAng degrees a second.
		if (collideDetect == 1) {
			transform.Rotate (0, roatAng * Time.deltaTime, 0);
		}
	}
	public void Dead(){
		Destroy (gameObject);
	}
}
