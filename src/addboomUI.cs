using UnityEngine;

/// <summary>
/// Boom-drop screen. dMode 1 draws the reward panel and shows the button back to "Main", whose
/// Start restores the time that enddet froze.
/// </summary>
public class addboomUI : MonoBehaviour {
	private const float Width = 1920;
	private const float Height = 1080;
	public GUIStyle myStyle;
	public GUIStyle myStyleb;
	public Texture2D Logo;
	public GameObject backbut;
	public int dMode;
	
	public void closeallbut(){
		backbut.SetActive (false);
	}
	public void back(){
		Application.LoadLevel ("Main");
	}
	public void OnGUI(){
		float RatioX = Screen.width / Width;
		float RatioY = Screen.height / Height;
		
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(RatioX, RatioY, 1));
		if (dMode == 1) {
			GUI.DrawTexture (new Rect (360f, 80f, 1200f, 800f), Logo);
			GUI.Label (new Rect (404, 535, 111, 30), "You get one more boom", myStyleb);
			GUI.Label (new Rect (400, 533, 111, 30), "You get one more boom", myStyle);
			backbut.SetActive (true);
		}
	}
}
