/*
 * Stores a starting ammo count in PlayerPrefs on first run, or loads the saved count on later
 * runs. It then initializes Unity Ads and shows the default ad as soon as one is ready. The result
 * callback sets ammobutton only when the ad is watched to the end; skips and failures are only
 * logged.
 */
using UnityEngine;
using System.Collections;


public class AirBase : MonoBehaviour {

	private int ammonum;
	private bool ammobutton;
	void Start (){
		if(!PlayerPrefs.HasKey ("ammo"))
		{
			// First run saves 10 but leaves ammonum at 0 until a later run reads it back.
			PlayerPrefs.SetInt ("ammo", 10);
		}
			else
			{
				ammonum=PlayerPrefs.GetInt ("ammo");
			}
				UnityEngine.Advertisements.Advertisement.Initialize("YOUR_GAME_ID", true);

		StartCoroutine(ShowAdWhenReady());
	}

	private IEnumerator ShowAdWhenReady()
 	{
     	// Checks once per frame until an ad can be shown.
     	while (!UnityEngine.Advertisements.Advertisement.isReady(null))
         yield return null;
    	UnityEngine.Advertisements.ShowOptions options = new UnityEngine.Advertisements.ShowOptions();
   	  options.resultCallback = AdCallbackhandler;
		 UnityEngine.Advertisements.Advertisement.Show (null, options);
 	 }


	void AdCallbackhandler(UnityEngine.Advertisements.ShowResult result) {
    	switch(result) {
    	    case UnityEngine.Advertisements.ShowResult.Finished:
				ammobutton=true;
				 UnityEngine.Debug.Log("Ad Finished. Rewarding player...");
				
    		    break;
    	   case UnityEngine.Advertisements.ShowResult.Skipped:
    	        UnityEngine.Debug.Log("Ad skipped. Son, I am dissapointed in you");
    	        break;
    	   case UnityEngine.Advertisements.ShowResult.Failed:
    	        UnityEngine.Debug.Log("I swear this has never happened to me before");
    	        break;
    	    }
	}
}
