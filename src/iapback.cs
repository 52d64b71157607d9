/*
 * Adds 10, 40 or 120 to the "gold" value stored in PlayerPrefs, either directly or through addgold
 * after a selbut method has chosen Mode.
 */
using UnityEngine;

public class iapback : MonoBehaviour {
	// Use this for initialization
	public GameObject b1;
	public GameObject b2;
	public GameObject b3;
	public int Mode;
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
	
	}
	public void a10g(){
		PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 10);
	}
	public void a40g(){
		PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 40);
	}
	public void a120g(){
		PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 120);
	}
	/// <summary>
	/// Mode 0 or any value other than 1 to 3 adds nothing; GetInt yields 0 for a missing key, so
	/// the first purchase starts from zero.
	/// </summary>
	public void addgold(){
		if(Mode==1){
			PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 10);
		}else if(Mode==2){
			PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 40);
		}else if(Mode==3){
			PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 120);
		}
	}
	public void selbut1(){
		Mode = 1;
	}
	public void selbut2(){
		Mode = 2;
	}
	public void selbut3(){
		Mode = 3;
	}
}
