/*
 * Runs a photo screen. While swiUI is false, OnGUI draws a background texture and a vertical
 * slider whose value Update copies to the light's intensity each frame. takephoto plays a shutter
 * sound and hides both UIs, and a later click shows them again.
 */
using UnityEngine;

public class webcamUi : MonoBehaviour {
	private const float Width = 1920f;
	private const float Height = 1080f;

	public AudioClip photo;
	public Texture2D cambg;
	bool swiUI=false;
	public GameObject webcamui;
	public GameObject light;
	public float lightintest;
	public GUISkin skin;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		light.GetComponent<Light>().intensity=lightintest;
		if (Input.GetMouseButtonDown(0))
		{
			if (Input.GetTouch(0).phase != TouchPhase.Moved)
			{		
				webcamui.SetActive(true);
				swiUI=false;
			}
		}
	}

	public void takephoto(){
		audio.PlayOneShot(photo);
		webcamui.SetActive(false);
		swiUI=true;
	}

	public void back(){
		Application.LoadLevel("Mainmenu");
	}


	void OnGUI(){
		float rx = Screen.width / Width;
		float ry = Screen.height / Height;
		if(skin)
		{
			GUI.skin=skin;
		}
		if(!swiUI){
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), cambg);
			// The top end of the slider is 2 and the bottom is 0.
			lightintest = GUI.VerticalSlider(new Rect(25,1,144,541),lightintest,2,-0);
		}
	}
}
