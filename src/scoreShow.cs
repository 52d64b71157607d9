/*
 * Tracks bomb ammo kept under the "ammo" preference and shows it as icons. Start zeroes the kill
 * counters "a", "b" and "c" that the pause screen reads. minboom and addboom update the saved ammo
 * and sync the shown count, while Update counts the shown value up one per frame with a sound.
 */
using UnityEngine;

public class scoreShow : MonoBehaviour {
	private const float Width = 1920f;
	private const float Height = 1080f;
	
	public Texture2D flyicon;
	public Texture2D text;

	public int scoe;
	public int showscoe;
	public int offsety;
	public bool etscore;
	public objtype ots;
	public Texture scbg;
	public GUIStyle barstyle;
	// Use this for initialization
	void Start () {
		showscoe=0;
		PlayerPrefs.SetInt("a",0);
		PlayerPrefs.SetInt("b",0);
		PlayerPrefs.SetInt("c",0);
		scoe=PlayerPrefs.GetInt("ammo");
	}

	public void minboom()
	{
		scoe--;
		PlayerPrefs.SetInt("ammo",scoe);
		showscoe=scoe;
	}

	public void addboom()
	{
		scoe++;
		PlayerPrefs.SetInt("ammo",scoe);
		showscoe=scoe;
	}

	// Update is called once per frame
	void Update () {
		// At start showscoe is 0, so the icons fill in one per frame up to the saved ammo.
		if(showscoe<scoe)
		{
			showscoe++;
			if(!audio.isPlaying)
			audio.Play();
		}else{
			audio.Stop();
		}

	}
	
	void OnGUI(){
		float rx = Screen.width / Width;
		float ry = Screen.height / Height;
		
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1));		
		GUI.DrawTexture(new Rect(0, 15, Width, 111), scbg);

		// Draws at most 20 icons; 25 ammo shows 20 icons and "+ 5".
		if(showscoe<21){
			for(int i=0;i<showscoe;i++)
			{
				GUI.DrawTexture(new Rect(271+flyicon.width+i*(flyicon.width+35.5f),offsety+96,flyicon.width,72),flyicon);
				
			}
		}else{
			for(int i=0;i<20;i++)
			{
				GUI.DrawTexture(new Rect(271+flyicon.width+i*(flyicon.width+35.5f),offsety+96,flyicon.width,72),flyicon);
				GUI.Label(new Rect(1650, 35, 200, 44), "+ "+(showscoe-20).ToString(), barstyle);
			}
		}
	}
}
