/*
 * Turns the "Body" object about y from minAngle to maxAngle over the first second of play, then
 * holds maxAngle, since LerpAngle clamps its time input to 1.
 */
using UnityEngine;

public class rotlerp : MonoBehaviour {
	public float minAngle;
	public float maxAngle=90 ;
	void Update(){
		
		float lerpAngle = Mathf.LerpAngle(minAngle,maxAngle, Time.time);
		GameObject.Find("Body").transform.eulerAngles=new Vector3( 0,lerpAngle,0 );
	}
}
