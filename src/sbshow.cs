/*
 * Spawns the prefab named by the "Sub Name" preference from Resources. It pushes "Body" up once
 * and forward every frame while the camera tracks it. Scene "ls" loads after 20 seconds or on the
 * fourth click.
 */
using UnityEngine;
using System.Collections;

public class sbshow : MonoBehaviour {
	string sn;
	int ht;
	// Use this for initialization
	void Awake() {
			sn = PlayerPrefs.GetString ("Sub Name");
			Instantiate (Resources.Load<GameObject>(sn), Vector3.zero, Quaternion.identity);
			// The integer range raises this object by 0 to 10 units.
			transform.position = transform.position + new Vector3 (0,Random.Range(0,11),0);
	
	}
	void Start () {
		GameObject.Find("Body").transform.rigidbody.AddForce(Vector3.up * 1220f);
		StartCoroutine(lnn());
	}
	
	// Update is called once per frame
	void Update () {
		GameObject.Find("Body").transform.rigidbody.AddForce(Vector3.forward * 220f);
		GameObject.Find("Main Camera").transform.LookAt(GameObject.Find("Body").transform);
		if (Input.GetMouseButtonDown(0)) {
			ht=ht+1;
				}
		// The count must exceed 3, so the fourth click leaves the scene.
		if (ht >3) {
			Application.LoadLevel("ls");
				}
	}
	IEnumerator lnn(){
		yield return new WaitForSeconds(20);
		Application.LoadLevel("ls");
	}
}
