/*
 * Drives a shop scene's GUI and flow. Start loads level, cash, gold and ammo from PlayerPrefs, and
 * OnGUI draws one screen picked by Mode, laid out at 1920x1080 and scaled to the real screen. Mode
 * is the shared state: buy, adtips, adstart and ld set it here, and marketchoise sets it from
 * outside when a product is clicked. Buttons call the public methods, which change Mode, spend or
 * add currency in PlayerPrefs, or load another scene. closeallbut hides every button first, so
 * each screen then turns on only the ones it needs.
 */
using UnityEngine;
using System.Collections;

public class market : MonoBehaviour {
	
	/// <summary>
	/// Reference layout size; every Rect in OnGUI is given in these units and scaled to the real
	/// screen.
	/// </summary>
	private const float Width = 1920;
	private const float Height  = 1080;
	
	
	public GameObject sub;
	private bool  selected =  false;
	public GUISkin skin;
	public GUIStyle myStyle;
	public GUIStyle myStyleb;
	public GUIStyle goldStyleb;

	/// <summary>
	/// Picks the OnGUI screen: 0 is the HUD, 1 and 2 a product view, 3 too little gold, 4 bought, 5
	/// the ad offer, 6 the ad running and 7 gold only.
	/// </summary>
	public int  Mode   = 0;
	public Texture2D Logo;  
	
	public   Texture  moneyTex;
	public   Texture  nucTex;
	public   Texture  gdTex;
	
	public   GameObject  levt;
	private  int   lev;
	public   int     money;
	public   int     submoney;

	public   int     gold;
	public   string  subna;
	
	public   int     nucNum   ;
	public   GameObject  buybut;
	public   GameObject  backbut;
	public   GameObject  gobut;
	public   GameObject  restbut;
	
	public   GameObject  bacliftbut;
	
	public   GameObject  wad;
	
	public   GameObject  addboom;
	
	public   GameObject  adbut;
	
	/// <summary>
	/// Set by ld; while it is true, Update pushes the object named subna forward along z.
	/// </summary>
	private  bool   go;  
	private float startTime;
	
	public   GameObject ads;

	public   AudioSource ssound;
	public   AudioSource hl;
	
	public   GameObject bar;
	public   Texture2D   mainbar;
	/// <summary>
	/// os scales the random camera offset in Start, and bary is counted down in Update.
	/// </summary>
	public   float       os=1;
	public   float       bary=2000;
	
	public bool     bswitch = false;
	/// <summary>
	/// Counts adtips calls; on the third, the ad button is hidden for good.
	/// </summary>
	private int hast;
	
	public   Texture2D[] levtex;
	
	/// <summary>
	/// A GameObject named Canvas must be in the scene. Each of its direct children is deactivated,
	/// along with the listed buttons, so a screen can then activate just its own.
	/// </summary>
	void  closeallbut(){
		
		foreach (Transform child in GameObject.Find("Canvas").transform) {
		child.gameObject.SetActive(false);
		}
		
		buybut.SetActive(false);
	    backbut.SetActive(false);
	    gobut.SetActive(false);
	    restbut.SetActive(false);
	    bacliftbut.SetActive(false);
	    wad.SetActive(false);
	    addboom.SetActive(false);

	}
	
	void Start () {
		
		// Reset to 1 so that WaitForSeconds in ld, which uses scaled time, and the time-based
		// movement in Update both progress.
		Time.timeScale =1;
		
		
		// adtips stores 1 here; any nonzero value keeps the ad button hidden on later loads.
		int sp =PlayerPrefs.GetInt("sp");
		print(sp);
		
		if(  sp!= 0 )
		adbut.SetActive(false);
		
		
		bswitch = true;
	
		 Transform mainCamera =  GameObject.Find("Main Camera").transform;
         // Random.Range with ints returns -22 to 10 inclusive, so with os = 1 the camera starts
         // between 22 below and 10 above its scene height.
         mainCamera.position = new Vector3(mainCamera.position.x,  mainCamera.position.y +Random.Range(-22, 11)*os, mainCamera.position.z);
		
		 startTime = Time.time;
	
	   closeallbut();
		
		 // When a key is missing it is created as 0, and the field keeps its Inspector value for
		 // this run; the same pattern follows for cash, gold and ammo.
		 if (  !PlayerPrefs.HasKey( "lv") )  
			  {
                PlayerPrefs.SetInt( "lv", 0 );
		
				
			 } else   {
				  int lv =  PlayerPrefs.GetInt( "lv" );
				   
				    // Integer division, so one displayed level spans 20 stored levels: lv 45 gives
				    // lev 2, and lv 19 gives 0.
				    lev =  lv/20;
				   
			 }
			 
	
			  print( lev );
			 
		 if (  !PlayerPrefs.HasKey( "cash") )  
			  {
                 PlayerPrefs.SetInt( "cash", 0 );
				 
			 } else   {
				 
				    money =  PlayerPrefs.GetInt( "cash" );
				 
			 }
			 
			 print( money);
			 
		   if (  !PlayerPrefs.HasKey( "gold") )  {
                  PlayerPrefs.SetInt( "gold", 0 );
				 
			 } else   {
				 
				   gold =  PlayerPrefs.GetInt( "gold" );
				 
			 }
			 
			 print( gold);
			 
			 
			  if (  !PlayerPrefs.HasKey( "ammo") )  
			  {
                PlayerPrefs.SetInt( "ammo", 0 );
				 
			 } else   {
				   nucNum =  PlayerPrefs.GetInt( "ammo" );
				 
			 }
			 
			 print(nucNum);
	
	}
	
	
	void Update () {
	
		
		if(  go  ){
	       // startTime comes from Start, so the fraction grows from scene load. After 2 s it is
	       // 0.001, moving the object 0.12 of the 120 units that frame, and the step grows every
	       // frame.
	       float distCovered = (Time.time - startTime)*0.0005f;
		   
	         GameObject.Find( subna ).transform.position = 	
			 Vector3.Lerp(  GameObject.Find( subna ).transform.position   ,
						GameObject.Find( subna ).transform.position +   new Vector3( 0, 0, 120 ) , distCovered ) ; 
		  
		
         }
      
	
		// Starting at 2000 and dropping 12 a frame, bary passes 908 after 91 frames and stops at
		// 896 one frame later.
		if(  bswitch  &&  bary> 900  )
		bary -=12 ;
		
	}
	

	/// <summary>
	/// Plays both sounds and leaves the scene change to ld, so the selected object moves for 2.5 s
	/// first.
	/// </summary>
	public void  l1(){
    
	 ssound.Play();
	  hl.Play();
	
   	   
      StartCoroutine( ld() );
	}
	
	
   /// <summary>
   /// Each of these scene methods plays the click sound and loads the named scene at once.
   /// </summary>
   public void  l0(){
    
	 ssound.Play();
   	 Application.LoadLevel("ld0");
	}
	
   public void  ta(){
    
	 ssound.Play();
   	  Application.LoadLevel("ta");
	}
	
   public void  tb(){
    
	 ssound.Play();
   	  Application.LoadLevel("tb");
	}
	
   public void  tc(){
    
	 ssound.Play();
   	  Application.LoadLevel("tc");
	}
	
   public void  td(){
    
	 ssound.Play();
   	  Application.LoadLevel("td");
	}
	
	
    /// <summary>
    /// Starts the forward movement in Update, hides every button and returns to the HUD screen,
    /// then loads sbshow after 2.5 s of scaled time.
    /// </summary>
    IEnumerator  ld()  {
    
	 go = true;
	 closeallbut();
	
	       Mode    = 0;
        yield return new WaitForSeconds(2.5f);
   	    Application.LoadLevel("sbshow");
	}
	
	public   void   sgo(){
		
		
	}
	
	/// <summary>
	/// Costs 3 gold for 24 ammo: gold 5 becomes 2 and shows the bought screen, while gold 2 leaves
	/// everything unchanged and shows screen 3.
	/// </summary>
	public   void   buy(){
		
		if( gold >  3 || gold == 3 ){
			
			gold =  gold - 3;
			
			PlayerPrefs.SetInt( "gold", gold );
	        // Ammo is written straight to PlayerPrefs; nucNum keeps the value read in Start until
	        // the scene loads again.
	        PlayerPrefs.SetInt( "ammo", (PlayerPrefs.GetInt( "ammo" ) + 24));
	  
		
			    Mode    = 4;
			
		}else {
			
			closeallbut();
			Mode    = 3;
			
		}
		
			    
	}
	
	/// <summary>
	/// Reloads the BlackMarket scene, which runs Start again and reads the stored values afresh.
	/// </summary>
	public   void   back(){
	
		Application.LoadLevel("BlackMarket");
	
	}
	
	
	public   void   rest(){
		Application.LoadLevel("Main");
		
		
	}
	
	public   void   exit(){
	  Application.Quit();
	}
	
	
	public   void   slmed(){
		
	}
	
	public   void   sbbm(){
		
	}
	
	/// <summary>
	/// Shows the ad offer screen. Each call adds to hast, so the third and later calls hide the ad
	/// button and store sp.
	/// </summary>
	public   void adtips(){
		hast++;
 	
		  print("adtips");
		  bar.SetActive(false);
		
		 GameObject[] gameObjects;
        // Every GameController-tagged object needs a BoxCollider; turning them off stops their
        // mouse clicks while this screen is up.
        gameObjects = GameObject.FindGameObjectsWithTag("GameController"); 
        for (var i = 0; i < gameObjects.Length; i ++){
        gameObjects[i].GetComponent<BoxCollider>().enabled = false;
        }
		
		 
        
        	   Mode    = 5;
		 
		    	   if(hast>2){
		        	   adbut.SetActive(false);
			            PlayerPrefs.SetInt( "sp", 1 );
			     	   
                     }
			   		
	}
	
	//BlackMarket
	public  void BlackMarket(){
		 Application.LoadLevel("BlackMarket");
		
	}
	
	/// <summary>
	/// Hides the bar and buttons and then shows an ad through the scene's SAds instance, making its
	/// addcoinbutton visible and switching to screen 6.
	/// </summary>
	public   void   adstart(){
		
	     bar.SetActive(false);
		 adbut.SetActive(false);
		
		
		closeallbut();
		print( "wad" );
		
	   
	   SAds script =  (SAds)FindObjectOfType(typeof(SAds));
	   
	   script.showAdcash();
	   
	    
	    script.addcoinbutton.SetActive(true);
	   
	   
	   
	    Mode    = 6;
		
	}
	
	
	/// <summary>
	/// Adds 1000 cash and saves it at once, so a reload keeps the new total.
	/// </summary>
	public   void   addcash(){
		
	  money = money + 1000;
	   PlayerPrefs.SetInt( "cash", money );
		     
		
		
	}
	
	/// <summary>
	/// Moves the camera along world x by 11 units per second of frame time, about 0.18 per call at
	/// 60 fps; cb moves it the same distance the other way.
	/// </summary>
	public   void   cg(){
		
		
		GameObject.Find("Main Camera").transform.Translate( (Time.deltaTime*11), 0, 0, Space.World);
		
	}
	
	public   void   cb(){
		
		
		GameObject.Find("Main Camera").transform.Translate(-( Time.deltaTime*11), 0,  0, Space.World);
		
	}


	 /// <summary>
	 /// OnGUI can run several times per frame, so the SetActive and closeallbut calls in each case
	 /// repeat on every call while that Mode holds.
	 /// </summary>
	 void OnGUI() {
	 
	 	// Compute a scale matrix. //we want our 2D to be resolution independant.
	    float rx = Screen.width / Width;
	    // Screen.width is an int and Width a float, so the division is in floating point. At
	    // 1280x720 both factors are 0.667, and a label at x 1600 lands at about 1067.
	    float ry = Screen.height / Height;
		
	
	    GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1)); 
	 
	 
		// Looked up on every call; several screens draw their textures or unlock the cursor only
		// when a choisesub exists.
		choisesub script =  (choisesub)FindObjectOfType(typeof(choisesub));//get the choisesub script property
		
		
		  if (skin) {
		             GUI.skin = skin;
			         }
			         
		switch (Mode) {
		
			case 0:	
		        
					if(  script ){
		  	            GUI.skin.label.alignment = TextAnchor.UpperLeft;
			            GUI.skin.label.alignment = TextAnchor.UpperRight;
			   
			     GUI.DrawTexture(new Rect(980,  13 ,400 ,130 ), moneyTex );
			     GUI.DrawTexture(new Rect(603,  13 ,310 ,130 ), nucTex );
			     GUI.DrawTexture(new Rect(1413,  13,310 ,130 ), gdTex);
			   
			     // Each value is drawn twice. The copy with the b style is offset by 4 and 2 units
			     // and drawn first, and the second label is drawn over it.
			     GUI.Label (new Rect (1600, 40, 111, 30), " "+gold, goldStyleb );
	             GUI.Label (new Rect (216, 35, 111, 30), "Lv."+lev, myStyleb );
	             GUI.Label (new Rect (1106, 35, 111, 30), " "+money, myStyleb );
	             GUI.Label (new Rect (739, 35, 111, 30), "   "+nucNum, myStyleb);
	            
		     
		         GUI.Label (new Rect (212, 33, 111, 30), "Lv."+lev,  myStyle );
	             GUI.Label (new Rect (1102, 33, 111, 30), " "+money, myStyle );
	             GUI.Label (new Rect (735, 33, 111, 30), "   "+nucNum, myStyle);
	             

		
		  			}
	 		break;
			// Product view reached when marketchoise hands over a product with mamode 1; it names
			// subna and shows the buy and back buttons.
			case 1:
			        	    
			           if(  script ){
		  	            GUI.DrawTexture(new Rect(360, 80, 1200, 800), Logo );
			           };
					  
					    GUI.Label (new Rect (404,535, 111, 30), " Own "+ subna  , myStyleb );
					   GUI.Label (new Rect (400, 533, 111, 30), " Own "+ subna, myStyle );
					    
					   buybut.SetActive(true);
				       backbut.SetActive(true);  
			  		
			    break;
				
			   case   2:
			   
			   
			        	  // Same view as screen 1, but it also unlocks the cursor; marketchoise's
			        	  // default mamode of 2 leads here.
			        	  if(  script ){
		  	            Screen.lockCursor  = false;
			           }
		  	            GUI.DrawTexture(new Rect(360, 80, 1200, 800), Logo  );
			           
					    GUI.Label (new Rect (404,535, 111, 30), " Own "+ subna , myStyleb );
			            GUI.Label (new Rect (400,533, 111, 30), " Own "+ subna , myStyle );
					    
					   buybut.SetActive(true);
				       backbut.SetActive(true);  
			  		
			 
			   
			   break;
			   
			    // Reached from buy when gold is below 3; it offers back and the lift-back button.
			    case  3:
			        	  if(  script ){
		  	            Screen.lockCursor  = false;
			           }
			           
			   	    backbut.SetActive(true);
				    bacliftbut.SetActive(true);
			   
			   	     GUI.DrawTexture(new Rect(360, 80, 1200, 800), Logo );
					 
					    GUI.Label (new Rect (815, 235, 111, 30), " LOCKED ", myStyleb);
					    GUI.Label (new Rect (404,535, 111, 30), "You have not enough money  ", myStyleb );
			            
						 GUI.Label (new Rect (811, 233, 111, 30), " LOCKED ", myStyle);
					      GUI.Label (new Rect (400,533, 111, 30), "You have not enough money  ", myStyle );
						 
					   
			  		
			 
			   
			   break;
			   
			   case  4:
			       
			       
			        	  if(  script ){
		  	            Screen.lockCursor  = false;
			           }
		  	            // closeallbut must run before the three buttons below are activated; in
		  	            // the other order they would be turned off again on the same call.
		  	            closeallbut() ;
		  	            GUI.DrawTexture(new Rect(360, 80, 1200, 800), Logo );
					 
					     GUI.Label (new Rect (824, 235, 111, 30), " READY ", myStyleb);
					     GUI.Label (new Rect (820, 233, 111, 30), " READY ", myStyle);
						 
                    
					     addboom.SetActive(true);
						 gobut.SetActive(true);  
				         restbut.SetActive(true);  
					    GUI.Label (new Rect (404,535, 111, 30), "Congratulation you own " + subna + "", myStyleb );
					   GUI.Label (new Rect (400, 533, 111, 30), "Congratulation you own " + subna + "", myStyle );
					    
			   
			   break;
			   
			   // Reached from adtips; it shows the ad offer along with the ad button and the back
			   // button.
			   case 5:
			        	  if(  script ){
		  	            Screen.lockCursor  = false;
			           }
			          
			          closeallbut() ;
			         
		  	        GUI.DrawTexture(new Rect(360, 80, 1200, 800), Logo  );
					    wad.SetActive(true);
					    backbut.SetActive(true);
					    
					    GUI.Label (new Rect (404,535, 56, 30), "Watch ad  you can get 3000 money ", myStyleb );
					    GUI.Label (new Rect (400, 533, 56, 30), "Watch ad  you can get 3000 money ", myStyle );
			   
			   break;
			   
			    // Reached from adstart; it clears the buttons while the ad runs.
			    case 6:
			   
			    
			          if(  script ){
		  	             closeallbut();
			           }
					  
		  	            GUI.DrawTexture(new Rect(360, 80, 1200, 800), Logo );
					    GUI.Label (new Rect (834, 535, 56, 30), "Get Money  ", myStyleb);
						 GUI.Label (new Rect (830, 533, 56, 30), "Get Money  ", myStyle);
					     
					    
			   
			   break;
			   
			      // Shows only the gold counter; nothing in this class sets Mode to 7.
			      case 7:
			   
			    
			          if(  script ){
		  	             closeallbut();
			           }
					  
					 
					   GUI.DrawTexture(new Rect(1413,  13,310 ,130 ), gdTex );
			    		GUI.Label (new Rect (1600, 40, 111, 30), " "+gold, goldStyleb);
			   
			   break;
		}
	}
 
 
	
	void  bin(){
		
		
	}
	
	
	
		/// <summary>
		/// These add gold to PlayerPrefs and reload the gold field, so the HUD and buy see it at once.
		/// </summary>
		public   void   a10g(){
		
	     // Reading the value back keeps gold equal to the stored total: a stored 5 becomes 15 in
	     // both places.
	     PlayerPrefs.SetInt( "gold",(PlayerPrefs.GetInt( "gold" ) + 10));
	     gold =  PlayerPrefs.GetInt( "gold" );
	}
	
	public   void   a40g(){
		
	     PlayerPrefs.SetInt( "gold",(PlayerPrefs.GetInt( "gold" ) + 40));
	     gold =  PlayerPrefs.GetInt( "gold" );
	}
	
	public   void   a120g(){
		
	     PlayerPrefs.SetInt( "gold",(PlayerPrefs.GetInt( "gold" ) + 120));
	     gold =  PlayerPrefs.GetInt( "gold" );
	}
}
