 using UnityEngine;
 
 /// <summary>
 /// Drags this object's local z with vertical mouse movement, clamped to -0.5..0.5. Only presses
 /// that start on its own collider move it.
 /// </summary>
 public class mousedown :  MonoBehaviour {
 
 	public float   offset;
 	 float  sdf;
 	 float  jiaz;
 	 
 	private bool   canslider = false;
 
 	// Use this for initialization
 	void Start () {
 		
 	}
 	
 	// Update is called once per frame
	void Update () {
		
		  if (Input.GetMouseButtonDown(0)) {
		  
		  // Mouse Y is a per-frame delta. The value from the press frame is subtracted once, so the
		  // press itself does not move z, and 100 delta units move z by 1.
		  jiaz =  Input.GetAxis ("Mouse Y");
		  }
		  
		  if (Input.GetMouseButton(0) && canslider ) {
		  
		   transform.localPosition = new Vector3 (transform.localPosition.x  , transform.localPosition.y , transform.localPosition.z  + ( Input.GetAxis ("Mouse Y") - jiaz)/100);
		   jiaz = 0;
		   
		   
		   
		   if( transform.localPosition.z <  - .5f ){
		   
		     transform.localPosition =  new Vector3(transform.localPosition.x  , transform.localPosition.y , - .5f)  ;
		   
		   }
		   
		    if( transform.localPosition.z >   .5f ){
		   
		     transform.localPosition =  new Vector3(transform.localPosition.x  , transform.localPosition.y , .5f)  ;
		   
		   }
		  
		  } 
		  
		    if (Input.GetMouseButtonUp(0)) {
		    canslider =  false;
		    
		  }
		
	}
	
	void  OnMouseDown(){
	  
	  canslider =  true;
	  
	  }
	  
	  void  OnMouseUp(){
	  
	  }
 }
