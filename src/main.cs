/*
 * Runs a menu scene where a submarine named by subna is shown, bought or launched. Start loads
 * level, cash, gold and ammo from PlayerPrefs into fields. Button handlers change Mode, spend or
 * add cash, or load scenes. OnGUI draws a panel for each Mode value and switches on that panel's
 * buttons, and several handlers first hide buttons through closeallbut.
 */
using UnityEngine;
using System.Collections;

public class main : MonoBehaviour {
	
	/// <summary>
	/// These are the design resolution; OnGUI scales every Rect from these values to the real
	/// screen.
	/// </summary>
	private const float Width = 1920.0f;
	private const float Height = 1080.0f;
		
public GameObject sub;
	bool selected =false;
	
	public GUISkin skin;
	public GUIStyle myStyle;
	public GUIStyle myStyleb;
	
	public GUIStyle goldStyleb;
		public int Mode=0;
	
	public Texture2D Logo;
	public Texture  moneyTex;
	public Texture nucTex;
	public Texture gdTex;

	public GameObject levt;
	
	

	
	int lev;
	public int money;
	public int submoney;
	public int gold;
	
	public  string subna;
	public	int nucNum;
	
	public GameObject buybut;
	public GameObject backbut;
		
		public GameObject gobut;
	public GameObject restbut;
	public GameObject bacliftbut;
	public GameObject wad;
	public GameObject addboom;
	public GameObject adbut;
	
	
	bool go;
	
float startTime=0;

	
	public   GameObject ads ;
	public AudioSource ssound;
	
		public AudioSource hl;
	
	public float os=1;
	
	public GameObject bar;
	
	public Texture2D mainbar;
	
	public float bary=2000;
	
	public bool bswitch;
	
	/// <summary>
	/// Counts adtips calls; after two, the ad button is retired.
	/// </summary>
	int hast=0;
	
	public GameObject gbut;
	
	public Texture2D[]  levtex;
	
	
/// <summary>
/// Hides the shared buttons so each panel can enable only its own; adbut and gbut are left alone
/// here.
/// </summary>
void closeallbut(){
		
		buybut.SetActive(false);
	backbut.SetActive(false);
	gobut.SetActive(false);
restbut.SetActive(false);
		bacliftbut.SetActive(false);
		wad.SetActive(false);
		addboom.SetActive(false);
			
}
	
	
	
	
	void Start () {
		
		// Restores normal time, since a trigger elsewhere can set timeScale to zero and the value
		// carries across scene loads.
		Time.timeScale=1;
		int sp=PlayerPrefs.GetInt("sp");
		
		print (sp);
		
		// A nonzero sp, stored by adtips after its third call, keeps the ad button hidden.
		if(sp!=0){
			
		adbut.SetActive(false);
		}
		
		
			gbut.SetActive(false);
		bswitch=true;
	
		Transform mainCamera= GameObject.Find("Main Camera").transform;
		// Integer Random.Range excludes its upper bound, so the offset is -22 to 10 steps of os.
		mainCamera.position=new Vector3(mainCamera.position.x,mainCamera.position.y+(Random.Range(-22,11)*os),mainCamera.position.z);
		
		 startTime = Time.time;
		closeallbut();
		
		
		// A missing key is created as zero and the field keeps its default of zero. Otherwise lev
		// is the stored lv divided by 20 with integer truncation; for example, 45 gives 2.
		if(!PlayerPrefs.HasKey("lv")){
			PlayerPrefs.SetInt("lv",0);
		}else{
			
			lev=PlayerPrefs.GetInt("lv")/20;
		}
		
		print (lev);
		
		if(!PlayerPrefs.HasKey("cash")){
			PlayerPrefs.SetInt("cash",0);
		}else{
	
			 money=PlayerPrefs.GetInt("cash");
		}
		
		print (money);
		
		
		if(!PlayerPrefs.HasKey("gold")){
			PlayerPrefs.SetInt("gold",0);
		}else{
			
			gold=PlayerPrefs.GetInt("gold");
		}
		
		print (gold);
		
		
		
			if(!PlayerPrefs.HasKey("ammo")){
			PlayerPrefs.SetInt("ammo",0);
		}else{
			
			nucNum=PlayerPrefs.GetInt("ammo");
		}
		
		print (nucNum);
		
	}
	
	void Update () {
				
				if (go)
 {
			
			// The object is looked up by name every frame, so subna must match an object in the
			// scene.
			Transform chosenSub= GameObject.Find(subna).transform;
                // Elapsed time counts from Start, not from when ld set go, so the step grows with
                // the scene's age.
                float distCovered = (Time.time - startTime)*0.0005f;

			// Each frame this moves a growing share of a fixed 120-unit z offset; for example, 10
			// s in, t is 0.005, which is about 0.6 units per frame.
			chosenSub.position=Vector3.Lerp(chosenSub.position, chosenSub.position+new Vector3(0,0,120), distCovered);

		  
        }
		
		
		if(bswitch){
			// Starting from 2000, the value drops by 12 per frame and stops after 92 frames at
			// 896.
			if(bary>900){
		bary=bary-12;
			}
		}
		
		
	}
	
	public void l1(){
		

		ssound.Play();
		
		hl.Play();
		StartCoroutine(ld());
		
		
	}
	
		public void l0(){
		
		ssound.Play();
		

		Application.LoadLevel("ld0");
	}
		public void ta(){
		
		ssound.Play();
		

		Application.LoadLevel("ta");
	}
	
	public void tb(){
		
		ssound.Play();

		Application.LoadLevel("tb");
	}
	
	public void tc(){
		
		ssound.Play();
		
		
		

		Application.LoadLevel("tc");
	}
	
	public void td(){
		
		ssound.Play();

		Application.LoadLevel("td");
	}
	
	
	/// <summary>
	/// Starts the forward movement in Update and clears the buttons and panel, then loads sbshow
	/// after 2.5 scaled seconds.
	/// </summary>
	IEnumerator ld(){
	
		 go=true;
			
		closeallbut();
		
		
		Mode=0;
		
		yield return new WaitForSeconds(2.5f);
			
		

		Application.LoadLevel("sbshow");
		
	}
	
	public void ag(){
		
		
		ssound.Play();
		
		gbut.SetActive(true);
		
		
		// Turns off the BoxCollider on every GameController-tagged object; each such object is
		// expected to carry one.
		GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("GameController");
		
	   foreach (GameObject ga in gameObjects)
    {
		 ga.GetComponent<BoxCollider>().enabled=false;
	}

}
	
	
	
	public	void sgo(){
		
	
	}
	public void buy(){
		
		// This test is the same as money being at least submoney. On success it stores the new
		// balance and an owned flag keyed by the submarine name, then Mode 4 shows the purchased
		// panel.
		if(money>submoney||money==submoney){
			
			money=money-submoney;
		
			PlayerPrefs.SetInt("cash",money);
			
			PlayerPrefs.SetInt(subna,1);
			
				Mode=4;
		}else{
			
			// Otherwise Mode 3 shows the not-enough-money panel with its back buttons.
			closeallbut();
				Mode=3;
				
			}
		
		
	}
	
		public void back(){
		
		
		Application.LoadLevel("Main");
	}
	
		public void rest(){
		
		Application.LoadLevel("Main");
	}
	
	
		public void exit(){
		
		
		Application.Quit();
	}
	
		public void slmed(){
		
	}
	
	public void sbbm(){
		
	}
	
	public void adtips(){
		
hast++;
		print ("adtips");

		bar.SetActive(false);
			
			GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("GameController");
		
	   foreach (GameObject ga in gameObjects)
    {
		 ga.GetComponent<BoxCollider>().enabled=false;
	}
	
		
		Mode=5;
		
		// The third and later calls hide the ad button and store sp, which Start reads on later
		// loads.
		if(hast>2){
			
			adbut.SetActive(false);
			PlayerPrefs.SetInt("sp",1);
		}
		
	}
	
	public void BlackMarket(){
		
		
		
		
		
		Application.LoadLevel("BlackMarket");
		
	}
	
	public void adstart(){
		
		
	bar.SetActive(false);
		
		adbut.SetActive(false);

closeallbut();
		
		
		print ("wad");
		
		// Needs an SAds object in the scene; it shows the ad and enables its add-coin button while
		// Mode 6 draws the Get Money panel.
		SAds ss=(SAds)FindObjectOfType (typeof(SAds));
		
		ss.showAdcash();
	
	ss.addcoinbutton.SetActive(true);
	
	Mode=6;
		
		
	}
	
	
	public void addcash(){
		
		
		// Adds 1000 and stores the total at once, so it survives scene loads.
		money=money+1000;
		
		
		PlayerPrefs.SetInt("cash",money);
	}
	
	public void cg(){
		
		// Pans the camera along world x by 11 units scaled by frame time; cb pans it the other
		// way.
		GameObject.Find("Main Camera").transform.Translate(Time.deltaTime*11,0.0f,0.0f, Space.World);
				
	}
	
	public void cb(){
		
		
  	GameObject.Find("Main Camera").transform.Translate(-Time.deltaTime*11,0.0f,0.0f, Space.World);
		
	}
	

	public void OnGUI(){
		
		 		// For example, a 960x540 screen gives 0.5 on both axes, so Rect(980,13,...) lands
		 		// at 490,6.5.
		 		float rx = Screen.width / Width;
        float ry = Screen.height / Height;
		
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1));
				
	
	
		        // Panels draw some parts or unlock the cursor only when a choisesub object is
		        // present.
		        choisesub ss=(choisesub)FindObjectOfType (typeof(choisesub));
 
				if(skin){GUI.skin = skin;}
		
		
		
		
		switch (Mode) {
		case 0:
				
				if(ss){
				GUI.skin.label.alignment=TextAnchor.UpperLeft;
				
				
				 
				
				GUI.skin.label.alignment=TextAnchor.UpperRight;
				
		   
					GUI.DrawTexture(new Rect(980,13,400,130),moneyTex);
					GUI.DrawTexture(new Rect(603,13,180+130,110+20),nucTex);
						GUI.DrawTexture(new Rect(1413,13,180+130,110+20),gdTex);
					GUI.Label(new Rect(1600, 40, 111, 30), " "+ gold,goldStyleb);
					
					
					// Each value is drawn first in myStyleb four pixels right and two down, then
					// in myStyle on top.
					GUI.Label(new Rect(216, 35, 111, 30), "Lv."+ lev,myStyleb);
					
					GUI.Label(new Rect(1106, 35, 111, 30), " "+ money,myStyleb);
					GUI.Label(new Rect(739, 35, 111, 30), "   "+ nucNum,myStyleb);
					
					
					
						GUI.Label(new Rect(212, 33, 111, 30), "Lv."+ lev,myStyle);
					
					GUI.Label(new Rect(1102, 33, 111, 30), " "+ money,myStyle);
					GUI.Label(new Rect(735, 33, 111, 30), "   "+ nucNum,myStyle);
					}
		break;
		case 1:
				
				if(ss){
				GUI.DrawTexture(new Rect(360,80,1200,800),Logo);
				}
				
			
				GUI.Label(new Rect(824, 235, 111, 30), " READY ",myStyleb);
				GUI.Label(new Rect(820, 233, 111, 30), " READY ",myStyle);
				
				// OnGUI can run several times per frame, so these SetActive calls repeat for as
				// long as Mode stays 1.
				gobut.SetActive(true);
			
				restbut.SetActive(true);
				addboom.SetActive(true);
				
				GUI.Label(new Rect(454, 535, 111, 30), subna+" is ready to go ",myStyleb);
					GUI.Label(new Rect(450, 533, 111, 30), subna+" is ready to go ",myStyle);
				break;
		
		
		case 2:
				
				if(ss){
				Screen.lockCursor = false;
				}
				
				GUI.DrawTexture(new Rect(360,80,1200,800),Logo);
				
				GUI.Label(new Rect(815, 235, 111, 30), " LOCKED ",myStyleb);
				
					GUI.Label(new Rect(811, 233, 111, 30), " LOCKED ",myStyle);
				
				GUI.Label(new Rect(404, 535, 111, 30), " Own "+subna+" need "+submoney+"$",myStyleb);
				GUI.Label(new Rect(400, 533, 111, 30), " Own "+subna+" need "+submoney+"$",myStyle);
				
				
				buybut.SetActive(true);
				backbut.SetActive(true);
				break;
				
				
				case 3:
				
				if(ss){
				Screen.lockCursor = false;
				}
				backbut.SetActive(true);
				
				bacliftbut.SetActive(true);
				
				GUI.DrawTexture(new Rect(360,80,1200,800),Logo);
				
				GUI.Label(new Rect(815, 235, 111, 30), " LOCKED ",myStyleb);
				
				GUI.Label(new Rect(404, 535, 111, 30), "You have not enough money  ",myStyleb);
					GUI.Label(new Rect(811, 233, 111, 30), " LOCKED ",myStyle);
				
				GUI.Label(new Rect(400, 533, 111, 30), "You have not enough money  ",myStyle);
				break;
				
				
				case 4:
				
			
				if(ss){
				Screen.lockCursor = false;
				}
				
				closeallbut();
				
				GUI.DrawTexture(new Rect(360,80,1200,800),Logo);
				
				
				GUI.Label(new Rect(824, 235, 111, 30), " READY ",myStyleb);
				
				GUI.Label(new Rect(820, 233, 111, 30), " READY ",myStyle);
				
				
				
			
				addboom.SetActive(true);
				
				gobut.SetActive(true);
				restbut.SetActive(true);
				
				GUI.Label(new Rect(404, 535, 111, 30), "Congratulation you own "+subna+"",myStyleb);
					GUI.Label(new Rect(400, 533, 111, 30), "Congratulation you own "+subna+"",myStyle);
				break;
				
				
				case 5:
				if(ss){
				Screen.lockCursor = false;
				}
				closeallbut();
				
				GUI.DrawTexture(new Rect(360,80,1200,800),Logo);
				
				wad.SetActive(true);
				
				backbut.SetActive(true);
				
				GUI.Label(new Rect(404, 535, 56, 30), "Watch ad " +" you can get 3000 money ",myStyleb);

				GUI.Label(new Rect(400, 533, 56, 30), "Watch ad " +" you can get 3000 money ",myStyle);
				
				
				GUI.Label(new Rect(534, 675, 56, 30), "or ",myStyleb);

				GUI.Label(new Rect(530, 673, 56, 30), "or ",myStyle);
				break;
				
				
			case 6:
				if(ss){
					closeallbut();
				}
				GUI.DrawTexture(new Rect(360,80,1200,800),Logo);
				
				GUI.Label(new Rect(834, 535, 56, 30), "Get Money "+" ",myStyleb);

				GUI.Label(new Rect(830, 533, 56, 30), "Get Money "+" ",myStyle);
				break;
				
				
				// Mode 7 draws nothing, and it hides buttons only when a choisesub exists.
				case 7:
				if(ss){
				
					closeallbut();
				}
				
			
				break;
				
	
				
		}
		
		
	}
	
	void bin(){
		
	}
	
}
