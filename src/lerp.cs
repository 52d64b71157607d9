/*
 * Once the object is clicked, moves it from startMarker to endMarker at speed units per second.
 */
using UnityEngine;

public class lerp : MonoBehaviour {
	
    public Transform startMarker;
    public Transform endMarker;
    public float speed = 1.0F;
	
    	public  float smooth = 5f;

   
	public  Transform target;
    
	
    private float startTime;
 
    private float journeyLength;
	
	public bool go=false;

  
    void Start()
    {
    
        journeyLength = Vector3.Distance(startMarker.position, endMarker.position);
    }
   
    void Update()
    {
        if (go)
        {
            float distCovered = (Time.time - startTime) * speed;
 
            // Vector3.Lerp clamps this fraction at one, so the object stops at endMarker. For
            // example, with length 10 and speed 2, the fraction reaches 1 after 5 s.
            float fracJourney = distCovered / journeyLength;
			
			transform.position = Vector3.Lerp(startMarker.position, endMarker.position, fracJourney);
        }
    }
	
	
	
	void OnMouseDown(){
		
		 startTime = Time.time;
 go=true;
		
	}
}
