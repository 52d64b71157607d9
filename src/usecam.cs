/*
 * Streams the default webcam onto the plane's material and adds mouse movement into sfd and sfd2,
 * resetting both when the left button is released; the camera stops when the component is disabled
 * or destroyed.
 */
using UnityEngine;

public class usecam : MonoBehaviour {
	public WebCamTexture mCamera;
	public GameObject plane;
	public float sfd;
	public float sfd2;
	// Use this for initialization
	void Start () {
		mCamera = new WebCamTexture();
		plane.renderer.material.mainTexture = mCamera;
		mCamera.Play();
				 print(Screen.height +"+"+ Screen.width  );

    }
	// Update is called once per frame
	void Update () {
		
		if(Input.GetMouseButtonUp(0))
		{
			sfd = 0;
			sfd2 = 0;
			
		}
		
		    sfd += Input.GetAxis("Mouse X") * 2;
    		sfd2 -=  Input.GetAxis("Mouse Y") * 2;
   
	}
	void OnDestroy() {
		
		mCamera.Stop();
	}
	void OnDisable (){
		mCamera.Stop();
	}
}
