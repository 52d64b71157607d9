using UnityEngine;

/// <summary>
/// Kills a "beCrash" object on contact through its car component.
/// </summary>
public class Crasher : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnTriggerEnter(Collider other){
		if(other.tag=="beCrash")
		{
			// Destroy is deferred to the end of the frame, so Dead still runs on the object.
			Destroy(other.gameObject);
			other.transform.GetComponent<car>().Dead();
		}
	}

	void OnCollisionEnter(Collision collision){
		if(collision.gameObject.tag=="beCrash")
		{
			collision.transform.GetComponent<car>().Dead();
		}		
	}
}
