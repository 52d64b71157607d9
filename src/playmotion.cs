/*
 * Starts the camera at a; after the first click it moves toward b at 132 units per second on every
 * frame. While the button is held, mouse movement turns it about its y and z axes.
 */
using UnityEngine;

public class playmotion : MonoBehaviour {
	public Transform a;
	public Transform b;

	public bool flyin;
	// Use this for initialization
	void Start () {
		transform.position=a.position;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			flyin=true;
		}
		if(flyin)
		{
			movetofpvview();
		}
		if(Input.GetMouseButton(0))
		{
			transform.Rotate(0,Input.GetAxis("Mouse X")*Time.deltaTime*22,Input.GetAxis("Mouse Y")*Time.deltaTime*22);
		}
	}

	void movetofpvview(){
		transform.position = Vector3.MoveTowards(transform.position,  b.transform.position, Time.deltaTime * 132);
	}
}
