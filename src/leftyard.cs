using UnityEngine;

public class leftyard : MonoBehaviour {
	public float upoffsetsubflot;
	public float st;
	// Use this for initialization
	void Start () {
		st = Time.time;
	}
	// Update is called once per frame
	void Update () {
		// Waits 5 seconds after Start, then rises until y reaches 273.
		if (Time.time > st + 5f) {
				if(transform.position.y<273){
				// Speed grows with time; after about 1 s, each frame adds about 0.01 units.
				upoffsetsubflot+=Time.deltaTime;
				transform.position = new Vector3 (transform.position.x,
				                                  transform.position.y + upoffsetsubflot * 0.01f,
				                                  transform.position.z);
			}
		}
	}
}
