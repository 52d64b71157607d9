using UnityEngine;

public class randrange : MonoBehaviour {

	public float offsetposx;
	public float offsetposy;

	// Use this for initialization
	void Awake () {
		// Shifts the start position once by a random x and y within the offsets and always 3 along
		// z.
		transform.position=transform.position+new Vector3(Random.Range(-offsetposx,offsetposx),Random.Range(-offsetposy,offsetposy),3);
	}
	
	// Start is called before the first frame update
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
