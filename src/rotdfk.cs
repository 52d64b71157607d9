/*
 * Rolls the "rot" object about z by the device's x tilt each frame, ignoring tilt within ±0.1.
 */
using UnityEngine;

public class rotdfk : MonoBehaviour {

	void Start () {
		
	}

	
	void Update () {

		if(Input.acceleration.x > 0.1f || Input.acceleration.x < -0.1f)
		{	
			GameObject.Find("rot").transform.Rotate(0,0,Input.acceleration.x*1);	
		}
	}
}
