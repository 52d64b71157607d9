/*
 * Increments the PlayerPrefs count "gisy" each time the non-static "sunk141" enters this trigger
 * while booleanINtouch is set; missionchoise later reads that count.
 */
using UnityEngine;

public class inyard : MonoBehaviour {
	// Use this for initialization
	public bool booleanINtouch;
	void Start () {	
	}
	// Update is called once per frame
	void Update () {

	}
	void OnTriggerEnter(Collider collision){
		if(collision.gameObject.name=="sunk141"){
			if(!collision.gameObject.isStatic){
				if(booleanINtouch==true){
					print("get inyard");
					Giyard();
				}
			}
		}
	}
	void Giyard(){
		if (PlayerPrefs.HasKey ("gisy")== false) {
						PlayerPrefs.SetInt ("gisy", 1);		
				} else {
						int c=PlayerPrefs.GetInt ("gisy");
						PlayerPrefs.SetInt ("gisy", c+1);		
				}	
	}
	
}
