using UnityEngine;

public class fcam : MonoBehaviour {
	private const float Width = 1920;
	private const float Height = 1080;
		 public float transparency;
		 
		private AsyncOperation async;//等待读取结果

		public Texture2D picturebg;
	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI() {
		// Left edge, a third down, 20% by 30% of the screen; 1920x1080 gives 384x324 at y 356.4.
		GUI.DrawTexture(new Rect(0,Screen.height*0.33f,Screen.width*0.2f,Screen.height*0.3f),picturebg);

	}
}
