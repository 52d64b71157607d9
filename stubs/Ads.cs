// Stand-ins for the ad services, which are not rebuilt: SAds (the game's ad service) records the
// cash ads it was asked to show, and its coin button is set by the scene; AdMobPlugin (ad plug-in)
// is only a type; Vungle (ad plug-in) keeps the app ids and counts the ads played.
using UnityEngine;

public class SAds : MonoBehaviour {
	public GameObject addcoinbutton;
	public int CashAdsShown;

	public void showAdcash() {
		CashAdsShown++;
	}
}

public class AdMobPlugin {
}

public static class Vungle {
	public static string[] AppIds = new string[0];
	public static int AdsPlayed;

	public static void init(string androidAppId, string iosAppId, string windowsAppId) {
		AppIds = new[] { androidAppId, iosAppId, windowsAppId };
	}

	public static void playAd(bool incentivized, string user, int orientation) {
		AdsPlayed++;
	}
}
