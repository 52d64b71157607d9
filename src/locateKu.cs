/*
 * While sib is empty, looks up "Body" and parents the light and spray to it. The light goes to
 * world position ool, and the spray's local position becomes the world position of the
 * "pup"-tagged object. hangerSus is reattached to sib whenever it has no parent.
 */
using UnityEngine;

public class locateKu : MonoBehaviour {
	public GameObject sib;
	public GameObject lig;
	public GameObject partspray;
	public Vector3 ool;
	public GameObject hangerSus;
	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {
		if (sib == null) {
						sib = GameObject.Find ("Body");
				if (lig) {
						lig.transform.parent = sib.transform;
						lig.transform.position=ool;
				}
				if(partspray){
					partspray.transform.parent=sib.transform;
					partspray.transform.localPosition=GameObject.FindGameObjectWithTag("pup").transform.position;
				}
				}
		if (hangerSus && hangerSus.transform.parent==null) {
			hangerSus.transform.parent = sib.transform;
				}
	}
}
