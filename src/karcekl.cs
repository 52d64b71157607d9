/*
 * Shakes this object around the position and rotation captured when ckoio runs. The amplitude
 * starts at 0.13 and shrinks by 0.007 every frame, so the shake lasts about 19 frames. During the
 * shake the object is parented to the Player and MouseOrbit's target is cleared. Two seconds
 * later, omob restores that target and moves the object under the "Manage" object.
 */
using UnityEngine;
using System.Collections;

public class karcekl : MonoBehaviour {
	private Vector3 originPosition;
	private Quaternion originRotation;
	public float ckoidity;
	public float ckoitity;
// Use this for initialization
	void Start () {
	
	}
	void OnGUI(){
	
	}
	// Update is called once per frame
	void Update () {
		if (ckoitity > 0) {
						transform.position = originPosition + Random.insideUnitSphere * ckoitity;
						transform.rotation = new Quaternion (
							originRotation.x + Random.Range (-ckoitity, ckoitity) * 0.2f, 
							originRotation.y + Random.Range (-ckoitity, ckoitity) *0.2f, 
							originRotation.z + Random.Range (-ckoitity, ckoitity) *0.2f, 
							originRotation.w + Random.Range (-ckoitity, ckoitity) *0.2f);
						// The amplitude drops per frame rather than per second, so the shake's
						// duration depends on frame rate.
						ckoitity -= ckoidity;
		} else {
			print (ckoitity);
		}
	}
	public void ckoio(){
		originPosition = transform.position;
						originRotation = transform.rotation;
						ckoitity = 0.13f;
						ckoidity = 0.007f;			
				StartCoroutine (omob ());
		MouseOrbit mo=(MouseOrbit)FindObjectOfType(typeof(MouseOrbit));
		transform.parent=GameObject.FindGameObjectWithTag("Player").transform;
		mo.target=null;
	}
	IEnumerator omob(){
		yield return new WaitForSeconds(2);
				MouseOrbit mo = (MouseOrbit)FindObjectOfType (typeof(MouseOrbit));
						mo.target = GameObject.FindGameObjectWithTag ("Player").transform;
		transform.parent=GameObject.FindGameObjectWithTag("Manage").transform;
	}
}
