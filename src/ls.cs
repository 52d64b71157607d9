/*
 * Title screen that draws Logo on a 1920×1080 virtual canvas scaled to the screen and loads scene
 * "ld2" from sw or "ld1" from se.
 */
using UnityEngine;

public class ls : MonoBehaviour {

	private const float Width = 1920;
	private const float Height = 1080;
	public GUISkin skin;
	public GUIStyle myStyle;
	public Texture2D Logo;
	// Use this for initialization
	void Start () {	
	}
	// Update is called once per frame
	void Update () {
	
	}
	public void sw(){
	Application.LoadLevel ("ld2");
	}
	public void se(){
		
		Application.LoadLevel ("ld1");
	}
	public void OnGUI(){
		float RatioX = Screen.width / Width;
		float RatioY = Screen.height / Height;

		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity,
		                            new Vector3(RatioX, RatioY, 1));;
		// The skin is applied only when assigned; otherwise the current GUI skin stays.
		if (skin) {
						GUI.skin = skin;
				}
		GUI.DrawTexture (new Rect (360f,100f, 1200f, 800f), Logo);
	}

}
