/*
 * Repair screen in which Mode drives what OnGUI draws and which of four buttons are active.
 * Clicking this object's collider or calling repairingku sets Mode 3, the offer. ytb then spends 6
 * gold and moves to Mode 4. When gold is short, ytb moves to Mode 5 and shows the black-market and
 * back buttons instead. back returns to Mode 0, which shows the gold count. closeallbut hides all
 * four buttons before a mode enables its own set.
 */
using UnityEngine;

public class repair : MonoBehaviour {
	private const float Width = 1920;
	private const float Height = 1080;
	public GameObject spray;
	public float rpmoney;
	public GUISkin skin;
	public GUIStyle myStyle;
	public GUIStyle myStyleb;
	public GUIStyle goldStyleb;
	public int Mode;
	public int gold;
	public Texture gdTex;
	public Texture2D Logo;
	public GameObject buybut;
	public GameObject backbut;
	public GameObject gobut;
	public GameObject bmbut;
	// Use this for initialization
	void closeallbut(){
		buybut.SetActive (false);
		backbut.SetActive (false);
		gobut.SetActive (false);
		bmbut.SetActive (false);
	}
	void Start () {
		if (spray) {
			spray.SetActive(false);
				}
		// gold is cached here and refreshed only after a purchase, so changes to "gold" made
		// elsewhere show up only then.
		gold=PlayerPrefs.GetInt("gold");
		closeallbut ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void repairingku(){
		closeallbut ();
		Mode = 3;
		if (spray) {
			spray.SetActive(true);
		}
	}
	void OnMouseDown() {
		buybut.SetActive (true);
		Mode = 3;
		}
	public void ytb(){
		// With 10 gold the stored value becomes 4 and Mode 4 follows; with 5 gold Mode 5 follows
		// and nothing is spent.
		if (gold >= 6) {
						// Subtracts from the stored value rather than the cached one, then
						// re-reads it into gold.
						PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") - 6);
						gold = PlayerPrefs.GetInt ("gold");
						Mode = 4;
						closeallbut ();
						gobut.SetActive (true);
				} else {
						closeallbut ();
						Mode = 5;
						bmbut.SetActive (true);
						backbut.SetActive (true);
				}
		}
	public void back(){
		closeallbut ();
		Mode = 0;
	}
	public void OnGUI(){
		float RatioX = Screen.width / Width;
		float RatioY = Screen.height / Height;

		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity,
		                           new Vector3(RatioX, RatioY, 1));
		// When a choisesub exists, Mode 0 shows the gold counter and Modes 2 to 5 unlock the
		// cursor; Mode 1 and values above 5 draw nothing.
		choisesub chs=(choisesub)FindObjectOfType(typeof(choisesub));
		if (skin) {
			GUI.skin = skin;
			}
		switch (Mode) {
				case(0):
				if(chs){
				GUI.skin.label.alignment =  TextAnchor.UpperLeft;
					// The second assignment wins, so labels are right-aligned.
					GUI.skin.label.alignment = TextAnchor.UpperRight;
				GUI.DrawTexture (new Rect (1413, 13, 310, 130), gdTex);
				GUI.Label (new Rect (1600, 40  , 111, 30), " "+gold,goldStyleb);
				}
						break;
				case(2):
				if(chs){
						Screen.lockCursor=false;
				}
				GUI.DrawTexture (new Rect (360f, 80f, 1200f, 800f), Logo);
						buybut.SetActive(true);
						backbut.SetActive(true);
						break;
				case(3):
				if(chs){
					Screen.lockCursor=false;
				}
				GUI.DrawTexture (new Rect (360f, 80f, 1200f, 800f), Logo);
						GUI.Label (new Rect (815, 235  , 111, 30), " Repair k141  ",myStyleb);
						GUI.Label (new Rect (811, 233  , 111, 30), " Repair k141  ",myStyle);
						
				
				GUI.Label (new Rect (404, 535  , 111, 30), " this will cost 6Gold",myStyleb);
						GUI.Label (new Rect (400, 533  , 111, 30), " this will cost 6Gold",myStyle);
						// OnGUI runs several times per frame, so in Mode 3 these calls re-enable
						// the buy and back buttons right after closeallbut in repairingku hid
						// them.
						buybut.SetActive(true);
						backbut.SetActive(true);
						break;
				case(4):
				if(chs){
					Screen.lockCursor=false;
				}
				GUI.DrawTexture (new Rect (360f, 80f, 1200f, 800f), Logo);
						
						GUI.Label (new Rect (824, 235  , 111, 30), " READY ",myStyleb);
						GUI.Label (new Rect (820, 233  , 111, 30), " READY ",myStyle);
						break;
				case(5):
				if(chs){
					Screen.lockCursor=false;
				}
				GUI.DrawTexture (new Rect (360f, 80f, 1200f, 800f), Logo);
						
						GUI.Label (new Rect (815, 235  , 111, 30), " LOCKED ",myStyleb);
						GUI.Label (new Rect (404, 535  , 111, 30), "You have not enough money  ",myStyleb);
						GUI.Label (new Rect (404, 635  , 111, 30), "You can go to BlackMarket find some",myStyleb);
						GUI.Label (new Rect (811, 233  , 111, 30), " LOCKED ",myStyle);
						GUI.Label (new Rect (400, 533  , 111, 30), "You have not enough money  ",myStyle);
						GUI.Label (new Rect (404, 633  , 111, 30), "You can go to BlackMarket find some",myStyle);
						break;
				}
	}

}
