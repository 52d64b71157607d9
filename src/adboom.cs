/*
 * Each start adds one to the stored "ammo" count. sload hides stb, closes addboomUI's buttons,
 * turns on gravity for "hdan" and shows an ad.
 */
using UnityEngine;
public class adboom : MonoBehaviour
{
	private float st;
	public GameObject stb;
	private void Start()
	{
		getboom();
		st = 60;
	}
	public void sload()
	{
		stb.SetActive(false);
		addboomUI addboomUI = (addboomUI)FindObjectOfType(typeof(addboomUI));
		addboomUI.closeallbut();
		st = Time.time;
		GameObject.Find("hdan").GetComponent<Rigidbody>().useGravity = true;
		SAds sAds = (SAds)FindObjectOfType(typeof(SAds));
		sAds.showAdcash();
	}
	void Update()
	{
		// Start sets st to 60, so this fires after 64 seconds even without sload; sload restarts
		// the four-second wait from its call time.
		if (Time.time > st + 4f)
		{	
			addboomUI addboomUI = (addboomUI)FindObjectOfType(typeof(addboomUI));
			addboomUI.dMode = 1;
		}
	}
	public void getboom()
	{
		int count = PlayerPrefs.GetInt ("ammo");
		PlayerPrefs.SetInt("ammo", count + 1);
	}
}
