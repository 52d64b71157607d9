/*
 * Loading screen that loads levelname asynchronously after 0.3 seconds while drawing a bar, a
 * connecting message and a picture that pulses through tr.
 */
using UnityEngine;
using System.Collections;

public class worldch : MonoBehaviour {
	private const float Width = 1920;
	private const float Height = 1080;
	public Texture2D picturebg;
	public string levelname;
	public bool sss;
	public GameObject st;
	public GUISkin ms;
	public Texture2D barbg;
	public Texture2D picturebg2;
	// Use this for initialization
	void Start () {
		StartCoroutine(loadSence());
	}
	
	// Update is called once per frame
	
	 
	void Update () {
		// tr swings between about 0 and 1 at 1.3 per second, so each sweep takes about 0.77
		// seconds, and trbool tracks the direction.
		if(trbool==false)
		{if(tr<1)
			tr+=Time.deltaTime*1.3f;
		else
			trbool=true;}
		
		else
	{if(tr>0)
			tr-=Time.deltaTime*1.3f;
		else
			trbool=false;
			}
		if(Input.GetMouseButtonDown(0))
		{
			
		}
	}
	public float tr;
	public bool trbool;
	
	
	
	
	
	void OnGUI(){
		float widthRatio = Screen.width / Width;
		float heightRatio = Screen.height / Height;
		GUI.skin=ms;
		// All rectangles below use a 1920x1080 virtual canvas that this matrix stretches to the
		// real screen.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(widthRatio, heightRatio,1 )); 

		GUI.DrawTexture(new Rect(0+44 , Height-81, Width -88,39), barbg); 

		GUI.Label(new Rect(333 , 888, 888,888), "Connecting Internet...");
 

		GUI.color = new Color(1, 1, 1, 1-tr); //颜色
		// Drawn at twice its size, the picture's rectangle is centred on the canvas middle at
		// (960, 540).
		GUI.DrawTexture(new Rect(960-picturebg.width , 540-picturebg.height, picturebg.width*2,picturebg.height*2), picturebg);
	}
	
	
		IEnumerator loadSence () {
		yield return new WaitForSeconds(0.3f);
		async = Application.LoadLevelAsync (levelname);
		yield return async;
		}
		private AsyncOperation async;
	
	
}
