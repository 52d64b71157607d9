/*
 * Scrolls two side-by-side 2200-wide images horizontally while the mouse button is held, wrapping
 * xofset back toward the range -2200 to 0.
 */
using UnityEngine;


public class worldselect : MonoBehaviour {
	private const float Width = 1920;
	private const float Height = 1080;
	public GUIStyle myStyle;
	
	public Texture2D Logo;
	public Texture2D Logo2;
		
	  
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
			if(Input.GetMouseButton(0)){
				xofset=xofset+Input.GetAxis("Mouse X");
			// xofset+2200>2200 means xofset>0, so 5 wraps to -2195 and -2201 wraps to -1.
			if(xofset+2200>2200)
			{xofset=xofset-2200;print(xofset);}
			 if (xofset<-2200)
			{xofset=xofset+2200;print(xofset);}
			}
	}
	
	public float xofset;
	public float l2x;
	public void OnGUI(){
		float widthRatio = Screen.width / Width;
		float heightRatio = Screen.height / Height;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(widthRatio, heightRatio,1 )); 
	
			
		GUI.DrawTexture(new Rect(0+xofset,0,2200,Height), Logo);
		// Logo2 is placed directly to the right of Logo.
		GUI.DrawTexture(new Rect(xofset+2200,0,2200,Height), Logo2);
			
	 
	 
		
		}
}
