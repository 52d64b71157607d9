/*
 * Enables or disables every LineRenderer under the "alllines" object depending on the main
 * camera's height, both while the left mouse button is held and on the frame it is released. It
 * also moves three assigned objects up or down within fixed limits. lsbm counts how many
 * "lockpoint" children report contact with "sunk141". When that count passes two, lsbm reparents
 * "sunk141" under "locksub", sets its rotation and raises the inyard flag, so a later trigger
 * entry gets recorded; otherwise the count resets. floating and dive move only one frame's step
 * per call, so they produce motion only when called every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class checklinevisable : MonoBehaviour {
	/// <summary>
	/// Speed in local units per second used by floating and dive; for example 10 at 60 fps moves
	/// about 0.17 per call.
	/// </summary>
	public float solimo;
	/// <summary>
	/// Running count of lockpoint children in contact; it is reset to zero only when the check in
	/// lsbm fails, so it keeps its value after a success.
	/// </summary>
	public int thbr;
	public GameObject lp1;
	public GameObject lp2;
	public GameObject lp3;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButton(0)){
			Vector3 cmpos=GameObject.Find("Main Camera").transform.position;
			// A camera above y 0 hides the lines; at or below 0 shows them.
			if(cmpos.y>0){
				//inside win
				foreach (Transform child in GameObject.Find("alllines").transform) {

						child.GetComponent<LineRenderer> ().enabled = false;
	 			}			
			}else{
				foreach (Transform child in GameObject.Find("alllines").transform) {
					
					child.GetComponent<LineRenderer> ().enabled = true;
				}
			}
		}
		// The release check applies the same rule, so the lines match the camera on the frame the
		// button comes up.
		if(Input.GetMouseButtonUp(0)){
			Vector3 cmpos=GameObject.Find("Main Camera").transform.position;
			if(cmpos.y>0){
				//inside win
				foreach (Transform child in GameObject.Find("alllines").transform) {
					
					child.GetComponent<LineRenderer> ().enabled = false;
				}			
			}else{
				foreach (Transform child in GameObject.Find("alllines").transform) {
					
					child.GetComponent<LineRenderer> ().enabled = true;
				}
			}
		}
	}
	public void floating(){
		// Each object rises only while below local y 11, and the step is not clamped; y 10.9 plus
		// 0.17 ends at 11.07.
		if (lp1.transform.localPosition.y < 11f) {
				lp1.transform.localPosition = new Vector3 (lp1.transform.localPosition.x,lp1.transform.localPosition.y+solimo*Time.deltaTime, lp1.transform.localPosition.z);
			}
		if (lp2.transform.localPosition.y < 11f) {
				lp2.transform.localPosition = new Vector3 (lp2.transform.localPosition.x,lp2.transform.localPosition.y+solimo*Time.deltaTime, lp2.transform.localPosition.z);
			}
		if (lp3.transform.localPosition.y < 11f) {
				lp3.transform.localPosition = new Vector3 (lp3.transform.localPosition.x,lp3.transform.localPosition.y+solimo*Time.deltaTime, lp3.transform.localPosition.z);
			}

		
	}
	public void dive(){
		print ("dive" +lp1.transform.localPosition.y);
			// Lowering stops once local y reaches -81 or less, with the same unclamped final step.
			if (lp1.transform.localPosition.y > -81f) {
				lp1.transform.localPosition = new Vector3 (lp1.transform.localPosition.x,lp1.transform.localPosition.y-solimo*Time.deltaTime, lp1.transform.localPosition.z);
			}
		if (lp2.transform.localPosition.y > -81f) {
				lp2.transform.localPosition = new Vector3 (lp2.transform.localPosition.x,lp2.transform.localPosition.y-solimo*Time.deltaTime, lp2.transform.localPosition.z);
			}
		if (lp3.transform.localPosition.y > -81f) {
				lp3.transform.localPosition = new Vector3 (lp3.transform.localPosition.x,lp3.transform.localPosition.y-solimo*Time.deltaTime, lp3.transform.localPosition.z);
			}
	}
	public void lsbm(){
		// Every child of "lockpoint" needs a checktouchsub component; each child whose sticksub is
		// true adds one.
		foreach (Transform child in GameObject.Find("lockpoint").transform) {
			if(child.GetComponent<checktouchsub>().sticksub){
				thbr++;
				print(thbr);
			}
		}
		// Three or more contacts are required to lock the object.
		if(thbr>2){
			GameObject.Find("sunk141").transform.parent=GameObject.Find("locksub").transform;
			GameObject.Find("sunk141").transform.localEulerAngles=new Vector3(-90f,0f,0f);
			// Sets the flag inyard checks, so its trigger starts counting entries of "sunk141".
			inyard itd=(inyard)FindObjectOfType(typeof(inyard));
			itd.booleanINtouch=true;
		}else{
			thbr=0;
		}
	}
}
