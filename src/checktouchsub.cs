/*
 * Tracks whether the non-static object named "sunk141" is inside this trigger, setting sticksub on
 * enter and clearing it on exit for checklinevisable to count; any collision with a non-static
 * object not named "Plane" vibrates the device.
 */
using UnityEngine;

public class checktouchsub : MonoBehaviour {
	 public bool sticksub;
	// Use this for initialization
	void Start () {	
	}
	// Update is called once per frame
	void Update () {
	}
	void OnTriggerEnter(Collider collision){
		if(collision.gameObject.name=="sunk141"){
			if(!collision.gameObject.isStatic){
				print("    sticksub = true;");
				sticksub = true;
			}
		}
	}
	void OnTriggerExit(Collider collision){	
		if(collision.gameObject.name=="sunk141"){
		if(!collision.gameObject.isStatic){
				print("  sticksub = false;");
				sticksub = false;
			}}
	}
	void OnCollisionEnter(Collision collision){
	if(collision.gameObject.name !="Plane"){
		if(!collision.gameObject.isStatic){
		print("dddd");
		Handheld.Vibrate();
	}}
	}
}
