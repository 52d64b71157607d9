using UnityEngine;

public class easytouchslidertest : MonoBehaviour {
	private EasyButton b1;
	public float ebb1=0;
	// Use this for initialization
	void Start () {
		// An object named ad with an EasyButton must exist at Start.
		b1=GameObject.Find("ad").GetComponent<EasyButton>();
	}
	// Update is called once per frame
	void Update () {
		// Reapplied every frame, so edits to ebb1 move the button horizontally.
		b1.Offset=new Vector2(ebb1,0);
	}
}
