using UnityEngine;

public class rote : MonoBehaviour {
	public bool misw=false;
	public float rz=175;
		// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
		// misw sets the direction; rz is in degrees per second, independent of frame rate.
		if (misw) {
						transform.Rotate (0, rz * Time.deltaTime, 0);
				} else {
						transform.Rotate (0, -rz * Time.deltaTime, 0);
				}
	}
}
