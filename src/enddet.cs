/*
 * Handles objects that enter this trigger or hit this collider. Anything not named Plane and not
 * static adds one stored ammo, sets the addboomUI mode and pauses the game; on collision it
 * vibrates and plays the sound.
 */
using UnityEngine;

public class enddet : MonoBehaviour {

public AudioSource seasound;
void OnTriggerEnter(Collider collision)
	{
		if(collision.gameObject.name!="Plane"&& !collision.gameObject.isStatic)
				{
			print ("ddad");
			
				int count=PlayerPrefs.GetInt("ammo");
				PlayerPrefs.SetInt("ammo",count+1);
					addboomUI ss=(addboomUI)FindObjectOfType (typeof(addboomUI));
					ss.dMode=1;
			 // A zero timeScale freezes physics and time-based movement until another script
			 // restores it.
			 Time.timeScale=0.0f;
				}
				else {
					
					print ("sea");
					seasound.Play();
					
					
				}

	}
	
	void OnCollisionEnter(Collision collision){
		if(collision.gameObject.name!="Plane" && !collision.gameObject.isStatic)
		{
			print ("dddd");
			
				Handheld.Vibrate();
				seasound.Play();
				
			
		}
		}
		

	
}
