/*
 * Swings this object's yaw while scan is on and casts a ray along its local -x axis each frame; a
 * hit closer than 8 units, or no hit at all, sets collideDetect and roatAng on the parent's car
 * component.
 */
using UnityEngine;

public class rayastcScan : MonoBehaviour {
	
	public float df;
	public float rotAng ;
	public float scanRate =0.0f;
	
	public bool scan =true;
 void Start () {
	 
 }
 void Update () {
	 if(scan){
		 // Yaw sweeps from -rotAng/2 to +rotAng/2; e.g. rotAng 60 swings between -30 and 30
		 // degrees.
		 transform.localEulerAngles=new Vector3(transform.localEulerAngles.x,Mathf.PingPong(Time.time *scanRate, rotAng)-rotAng/2.0f,0.0f);
	  RaycastHit hit;
		if (Physics.Raycast(transform.position, -transform.right, out hit))
		{
			float distanceToGround = hit.distance;
 
			Debug.DrawLine (transform.position, hit.point, Color.blue);
			if(  distanceToGround<8){
				transform.parent.GetComponent<car>().collideDetect=1;
				// Grows as the hit gets closer: a hit at 4 units gives 25, at 2 units gives 50.
				transform.parent.GetComponent<car>().roatAng=1.0f/distanceToGround*100;
				
				
				
			}
		}else{
			transform.parent.GetComponent<car>().collideDetect=1;
			transform.parent.GetComponent<car>().roatAng=5;
		}
		
	 }
	
		
	
	
	
}
}
