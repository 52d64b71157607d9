/*
 * Drives the in-game HUD for a submarine level. Awake spawns the submarine prefab from Resources,
 * named by the "Sub Name" preference, and finds the home, resume and restart buttons by name.
 * Button handlers launch weapons through the WeaponController on "Body" (slots 0, 1 and 2), pause,
 * resume, toggle a map view or leave the level. Most of these work by setting Mode, and OnGUI then
 * draws the matching overlay every frame on a 1920x1080 reference canvas. Modes 1 and 2 also apply
 * their time scale on each frame.
 */
using UnityEngine;
using System.Collections;

public class GameUI : MonoBehaviour {
	private const float Width = 1920f;
	private const float Height = 1080f;
	public bool westernE;
	public GUISkin skin;
	public Texture2D Logo;
	public Texture2D satn;
	public int Mode=0;

	public float vSliderValue;

	public GUIStyle barstyle;
	
    public AudioClip button;
	public AudioSource tankeng;
	AdMobPlugin admob;
	public GUIStyle myStyle;
	public bool booleanSub=false;
	public bool booleanse=false;
	public bool showScore;
	private float timer;
	private float seconds;
	private float minutes;
	private float hours;

	public int enemySoilder;
	public int enemyTank;

	public bool booleanVtoA;

	public GameObject etcomm;
	GameObject home;
	GameObject resumb;
	GameObject restb;
	string sn;
	
	public GameObject boombut;
	public AudioSource boomready;
	public AudioSource boomopen;
	public AudioSource boomlunch;
	public AudioSource buteror;
	public AudioSource hf;
	public AudioSource sat;

	public GameObject ads;
	public bool os;
	void Awake(){
		// Time.timeScale is global and outlives scene loads, so a level entered from pause or game
		// over would otherwise start frozen or slowed.
		Time.timeScale=1.0f;
		ads=GameObject.Find("AD");
		ads.SetActive(false);

		home=GameObject.Find("home");
		resumb=GameObject.Find("resum");
		restb=GameObject.Find("rest");
		// The same name is the Resources path, a PlayerPrefs key cleared on game over, and the
		// text on the game-over screen.
		sn=PlayerPrefs.GetString("Sub Name");
		print(sn);
		if(!booleanSub){
				Instantiate(Resources.Load<GameObject>(sn),Vector3.zero,Quaternion.identity);
		}
	}

	// Use this for initialization
	void Start () {
		timer=0;
		aboff();
	}

	public void aboff(){
		home.SetActive(false);
		resumb.SetActive(false);
		restb.SetActive(false);
	}

	// Update is called once per frame
	void Update () {
		timer+=Time.deltaTime;
		// These are fractional values that OnGUI floors for display; timer 3725 gives 1.03 hours,
		// 62.08 % 60 = 2.08 minutes and 5 seconds, shown as "01:02:05".
		hours=timer/3600;
		minutes=timer/60%60;
		seconds=timer%60;
	}
	
	public void fireT()
	{
		StartCoroutine(fire());
	}

	public void fireAntMis(){
		// ere is false for about 1.2 s while fiream runs, so presses during that time are ignored.
		if(ere)
		StartCoroutine(fiream());
	}




	public bool ere=true;
	IEnumerator fiream(){
		// Slot 1 exists only when the weapon list has at least two entries; otherwise the error
		// sound plays.
		if( GameObject.Find("Body").transform.GetComponent<WeaponController>().WeaponLists.Length>1){
			hf.Play();
			ere=false;
			yield return new WaitForSeconds(0.5f);
			print ("am");
		
			GameObject.Find("Body").transform.GetComponent<WeaponController>().LaunchWeapon(1);
			yield return new WaitForSeconds(0.7f);
			ere=true;
		}else{
			buteror.Play();
		}
	}


	public void fireB()
	{
		SubControl sub=(SubControl)FindObjectOfType (typeof (SubControl));
		// The bomb needs a third weapon slot and the submarine must not be floatingboal; ammo
		// comes from scoreShow. With zero ammo nothing happens, and no error sound plays.
		if(GameObject.Find("Body").transform.GetComponent<WeaponController>().WeaponLists.Length>2&&!sub.floatingboal){
			scoreShow ssh=(scoreShow)FindObjectOfType (typeof (scoreShow));
			if(ssh.scoe>0){
				boomopen.Play();
				boomlunch.Play();
				boombut.SetActive(false);
				StartCoroutine(fireboom());
				// Counts launches in PlayerPrefs under "en" or "wn", depending on westernE.
				if(westernE){
					int ssa=PlayerPrefs.GetInt("en");
					PlayerPrefs.SetInt("en",++ssa);
				}else{
					int ssa=PlayerPrefs.GetInt("wn");
					PlayerPrefs.SetInt("wn",++ssa);
				}
			}
		}else{
			buteror.Play();
		}
	}


	IEnumerator fire()
	{

		hf.Play();
		yield return new WaitForSeconds(1);
		GameObject.Find("Body").transform.GetComponent<WeaponController>().LaunchWeapon(0);
		yield return new WaitForSeconds(0.2f);
	}

	/// <summary>
	/// Launches slot 2 after 2 s, takes one ammo 0.2 s later, and shows the bomb button again about
	/// 8.2 s after the press.
	/// </summary>
	IEnumerator fireboom()
	{
		yield return new WaitForSeconds(2f);
		GameObject.Find("Body").transform.GetComponent<WeaponController>().LaunchWeapon(2);
		yield return new WaitForSeconds(0.2f);
		scoreShow ss= (scoreShow)FindObjectOfType (typeof (scoreShow));
		ss.minboom();
		yield return new WaitForSeconds(6f);
		boomready.Play();
		boombut.SetActive(true);
	}

	public void rest(){
		ads.SetActive(true);
	}

	public void reset(){
		Application.LoadLevel(Application.loadedLevel);
	}
	IEnumerator llagain(){
		yield return new WaitForSeconds(1);
		Application.LoadLevel(Application.loadedLevel);
		
	}


	
	/// <summary>
	/// Only sets Mode 2; OnGUI then sets timeScale to 0 on every frame until Mode changes.
	/// </summary>
	public void PauseB(){
		etcomm.SetActive(false);
		home.SetActive(true);
		resumb.SetActive(true);
		ads.SetActive(true);
		audio.Play();
		booleanVtoA =true;
		Mode=2;
	}

	public void mapB(){
		// A distance of exactly 1500 marks the map view, so each call toggles between the
		// satellite overlay (Mode 4) and normal orbit, hiding or showing the launcher HUDs.
		if(GetComponent<MouseOrbit>().distance!=1500){
			sat.Play();
			Mode=4;
			GetComponent<MouseOrbit>().distance=1500;
			GetComponent<MouseOrbit>().maxDistance=1500;
			GetComponent<MouseOrbit>().yMinLimit=60;
			foreach (Transform child in GameObject.Find("Body").transform){
				if(child.GetComponent<WeaponLauncher>()){
					child.GetComponent<WeaponLauncher>().ShowHUD=false;
				}
			}
		}else{
			Mode=0;
			GetComponent<MouseOrbit>().distance=110;
			GetComponent<MouseOrbit>().maxDistance=300;
			GetComponent<MouseOrbit>().yMinLimit=-40;
			foreach (Transform child in GameObject.Find("Body").transform){
				if(child.GetComponent<WeaponLauncher>()){
					child.GetComponent<WeaponLauncher>().ShowHUD=true;
				}
			}		
		}
	}

	public void backhome()
	{
		aboff();
		Time.timeScale=1;
		Mode=0;
		Application.LoadLevel("main");
	}

	public void report(){
		skksk report=(skksk)FindObjectOfType (typeof (skksk));
		report.Grpt();
	}
	/// <summary>
	/// Mode must go back to 0 here, because Mode 2 would set timeScale to 0 again on the next
	/// OnGUI.
	/// </summary>
	public void resum(){

		ads.SetActive(false);
		aboff();
		etcomm.SetActive(true);
		Time.timeScale=1;
		Mode=0;
	}
	public void OnGUI(){
		// Scale factors from the 1920x1080 reference canvas to the real screen, so every Rect
		// below is given in reference pixels.
		var rx=Screen.width/Width;
		var ry=Screen.height/Height;
		
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3 (rx, ry, 1));
		
		if(skin)
		{
			GUI.skin=skin;
		}
		


		// Mode 0 is normal play, 1 is game over, 2 is pause, 3 is finish with time, 4 is the map
		// overlay and 5 is a plain finish.
		switch (Mode){
		case 0:
			GUI.skin.label.alignment=TextAnchor.UpperLeft;
			break;
		case 1:
			Screen.lockCursor=false;
			PlayerPrefs.SetInt(sn,0);
			GUI.DrawTexture(new Rect(360,100, 1200, 800), Logo);
			etcomm.SetActive(false);
			home.SetActive(true);
			restb.SetActive(true);
			// Slows the game to 0.1 only when it runs faster than 0.2, so a scale of 0 stays 0.
			if(Time.timeScale>0.2f)
			Time.timeScale=0.1f;
			GUI.Label(new Rect(790, 266, Screen.width, 30), "GAME OVER", myStyle);
			GUI.Label(new Rect(690, 600, Screen.width, 30), "You lost "+sn, myStyle);
				break;
		case 2:
			#region
			Time.timeScale=0;
			home.SetActive(true);
			resumb.SetActive(true);
			ads.SetActive(true);
			GUI.skin.label.alignment=TextAnchor.MiddleCenter;
			GUI.DrawTexture(new Rect(360,100, 1200, 800), Logo);
				GUI.Label(new Rect(870, 246, Screen.width, 30), "PAUSE", myStyle);
				if(!booleanse){
					GUI.Label(new Rect(480, 555, Screen.width, 30), " Destroyed Enemy Submarine :  "+PlayerPrefs.GetInt("a"), myStyle);
					GUI.Label(new Rect(480, 620, Screen.width, 30), " Destroyed Enemy Helicopter :  "+PlayerPrefs.GetInt("b"), myStyle);
					GUI.Label(new Rect(480, 688, Screen.width, 30), " Destroyed Enemy warship :  "+PlayerPrefs.GetInt("c"), myStyle);
				}
				#endregion
			break;
		case 3:
				Screen.lockCursor=false;
				Time.timeScale=0;
				GUI.skin.label.alignment=TextAnchor.MiddleCenter;
				GUI.DrawTexture(new Rect(360,100, 1200, 800), Logo);
				GUI.Label(new Rect(590, 600, 1256, 1256), "TIME:      " + Mathf.Floor(hours).ToString("00")+":"+Mathf.Floor(minutes).ToString("00")+":"+Mathf.Floor(seconds).ToString("00"), myStyle);
				GUI.Label(new Rect(850, 166, Screen.width, 30), "FINISH", myStyle);
				GUI.Label(new Rect(520, 286, Screen.width, 30), "TANK NAME:    "+gameObject.GetComponent<levelscore>().TN+"", myStyle);
				break;
		case 4:
				// Covers the whole reference canvas with the satellite image.
				GUI.DrawTexture(new Rect(0, 0, Width, Height), satn);
				break;
		case 5:
				Screen.lockCursor=false;
				GUI.skin.label.alignment=TextAnchor.MiddleCenter;
				GUI.DrawTexture(new Rect(360,100, 1200, 800), Logo);
				GUI.Label(new Rect(590, 666, Screen.width, 30), "FINISH", myStyle);
				break;
		}
	}
}
