/*
 * Initializes Vungle with fixed identifiers and plays one ad when the scene starts.
 */
using UnityEngine;

public class vunglead : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		print("vungad");
		Vungle.init("com.example.game", "Test_iOS", "vungleTest");
			
		Vungle.playAd( false , string.Empty , 6);

	}
	

}
