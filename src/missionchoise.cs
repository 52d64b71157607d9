/*
 * Mission menu whose Awake unlocks the level labels when the stored "lv" divided by 20 exceeds
 * lts. It shows or hides the salvage and repair buttons from the "fkti" and "gisy" counts in
 * PlayerPrefs. From one second after load, Update shifts each "Finish"-tagged EasyButton by buos
 * until a button's x is 38 or less; the labels appear after four seconds. The remaining public
 * methods play a click sound and load a scene.
 */
using UnityEngine;

public class missionchoise : MonoBehaviour {
	private const float Width = 1920;
	private const float Height = 1080;
	public GUIStyle myStylea;
	public GUIStyle myStyleb;
	public Texture2D mainbar;
	public bool canshowlevel;
	public GameObject leshow;
	public GameObject mba;
	public GameObject mbb;
	public GameObject mbc;
	public AudioSource ssound;
	public AudioSource alarmsound;
	public float buos;
	public float buost;
	public bool clbol;
	public int lts;
	void Awake () {
		buost = Time.time;
			// Integer division: an lv of 45 gives 2, which unlocks the menu when lts is 1.
			int lev = PlayerPrefs.GetInt ("lv")/20;
			print (lev);
				if (lev > lts) {
						canshowlevel=true;
			clbol=true;
			// On the first run this only creates "fkti" as 0 and leaves mbb in its scene state.
			if(PlayerPrefs.HasKey("fkti")==false){
			PlayerPrefs.SetInt("fkti",0);
			}else{
			int fkti=PlayerPrefs.GetInt("fkti");
			print(fkti);
				if(fkti>0){
					mbb.SetActive(true);
				}else{
					mbb.SetActive(false);
				
				}	
			}
			// A missing "gisy" reads as 0, so mbc stays hidden until inyard has recorded an entry.
			int gisy=PlayerPrefs.GetInt("gisy");
			print(gisy);
			if(gisy>0){
				mbc.SetActive(true);
			}else{
				mbc.SetActive(false);
				
			}
		}
				}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Time.time > 1f + buost) {
			if(clbol){
			bup();}
		}



	}
	public void OnGUI(){
		float RatioX = Screen.width / Width;
		float RatioY = Screen.height / Height;
		
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(RatioX, RatioY, 1));
		if (Time.time > 4f+buost) {


				if (canshowlevel==true) {
					// Each label is drawn twice, the myStylea copy 5 right and 3 down, so it shows
					// behind the myStyleb copy.
					GUI.Label (new Rect (85, 703  , 111, 30), "[Locate K-141] ",myStylea);
				GUI.Label (new Rect (80, 700  , 111, 30), "[Locate K-141] ",myStyleb);
				if(mbb.active==true){
						GUI.Label (new Rect (735, 703  , 111, 30), "[Salvage K-141] ",myStylea);
						GUI.Label (new Rect (730, 700  , 111, 30), "[Salvage K-141] ",myStyleb);
					}
					if(mbc.active==true){
						GUI.Label (new Rect (1395, 703  , 111, 30), "[Repair K-141] ",myStylea);
						GUI.Label (new Rect (1390, 700  , 111, 30), "[Repair K-141] ",myStyleb);
					}
				}
		}
		GUI.DrawTexture (new Rect (0, 900, Width, 164), mainbar);
	}
	void bup(){
	// buos falls by 6 per second while sliding, so each frame's shift grows steadily more
	// negative.
	buos-=6f*Time.deltaTime;
		foreach (GameObject child in  GameObject.FindGameObjectsWithTag("Finish")){
			print(child.transform.name);
			if(child.transform.GetComponent<EasyButton>().Offset.x>38f){
			
				child.transform.GetComponent<EasyButton>().Offset=new Vector2(child.transform.GetComponent<EasyButton>().Offset.x+buos,child.transform.GetComponent<EasyButton>().Offset.y);
			}else{
				// Sliding stops for all buttons once any one reaches x 38 or less.
				clbol=false;
			}}
	}

	public void ma(){
		ssound.Play ();
		Application.LoadLevel ("findku");
	}
	public void salvma(){
		ssound.Play ();
	
		Application.LoadLevel ("salvageKu");
	}
	public void repa(){
		ssound.Play ();
	
		Application.LoadLevel ("repairku");
	}
	public void world(){
		ssound.Play ();
		Application.LoadLevel ("world");
	}
}
