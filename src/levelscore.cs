/*
 * Counts time since Start and a point total that mp lowers; a negative total sets the same
 * object's GameUI Mode to 1, and end sets it to 3.
 */
using UnityEngine;

public class levelscore : MonoBehaviour {
	public int point;
	
	
	float starttime;
	public float endtime;
	
	public string TN;
	
	void Start () {
		
	 starttime=Time.time;
	}
	
	void Update () {
		
			 endtime=Time.time- starttime;
		
		if(point<0){
			
			gameObject.GetComponent<GameUI>().Mode=1;
		}
		
	}
	
	public void mp(){
		point=point-1;
	}
	
	
	public void end(){
		gameObject.GetComponent<GameUI>().Mode=3;
	}
}
