/*
 * Makes a clickable shop item. A click in the screen's central area reveals its children and buy
 * button, tells market which product, price and mode to show, then flies the main camera toward
 * its Cube child while it faces the item.
 */
using UnityEngine;

public class marketchoise :  MonoBehaviour {
	
	public GameObject butbuy;
	
	public    Transform startMarker;
    public    Transform endMarker; 
	 public float speed = 1.0F;
	 
	private float startTime;
	
    private float journeyLength;
	
	public   bool       go;
	public   string     product;
	private  int        subint;
	
	public float smooth = 5 ;
	public int  prise;
	 
	  public levelt     lt;
	  
	  public   AudioSource   frtf;
	  
	  
	  public   int       mamode = 2;
	  
	 
	/// <summary>
	/// Children and the buy button stay hidden until a click; journeyLength is measured once, from
	/// the camera's starting position to Cube.
	/// </summary>
	void Start () {
		
		foreach (Transform child in transform) {
		child.gameObject.SetActive(false);
		}
		
		butbuy.SetActive(false);
	
	  
	    
        startMarker = GameObject.Find("Main Camera").transform;
        endMarker =   transform.Find("Cube").transform;

        // Calculate the journey length.
        journeyLength = Vector3.Distance(startMarker.position, endMarker.position);
		
	}
	
	// Update is called once per frame
	void Update () {
		
		  // startMarker is the camera's own Transform, so each frame the camera covers fracJourney
		  // of the remaining gap; with speed 1 and journeyLength 10, after 2 s that is 20%.
		  if(  go ){
		  
		   GameObject.Find("Main Camera").transform.LookAt(transform);
		   
		   float distCovered = (Time.time - startTime) * speed;

        // Fraction of journey completed equals current distance divided by total distance.
        float fracJourney = distCovered / journeyLength;

        // Set our position as a fraction of the distance between the markers.
        GameObject.Find("Main Camera").transform.position = Vector3.Lerp(startMarker.position, endMarker.position, fracJourney);
		   
		   }
		
	}
	
	 void OnMouseDown(){
	
	
	   // Clicks count only with x between 10% and 90% of the width and y above the bottom 10%: on
	   // 1920x1080, x 192 to 1728 and y over 108.
	   if(  Input.mousePosition.x / Screen.width >.1f   &&
	   
	         Input.mousePosition.x / Screen.width < .9f ){
	   
	   
	      if( Input.mousePosition.y / Screen.height >.1f  ){
		    
		    frtf.Play();
	      
		 GameObject[] gameObjects;
        gameObjects = GameObject.FindGameObjectsWithTag("GameController"); 
        for (var i = 0; i < gameObjects.Length; i ++){
        gameObjects[i].GetComponent<BoxCollider>().enabled = false;
        }
		
		  foreach (Transform child in transform) {
		  child.gameObject.SetActive(true);
		  }
		  
		   startTime = Time.time;
		   
		 
		  go  =  true;
		  butbuy.SetActive(true);
		  
		  print("loc"+  product );
		   
		      market script =  (market) FindObjectOfType(typeof(market));
		    
		    script.submoney =  prise;
		    script.subna =     product;
		    script.Mode =       mamode;
	   
	   }
	   
	   
	   }
	
	}
	
}
