/*
 * On start, sets the PlayerPrefs keys "sp" and "nsp" to 0, then requests two web pages in parallel
 * coroutines. Each result writes a status line to the Main Camera's GUIText, and a success sets
 * onnet and plays ocs.
 */
using UnityEngine;
using System.Collections;
using System;
 
public class checkNet : MonoBehaviour {
 
	public bool onnet;
	public AudioSource ocs;
	
	// Use this for initialization
	void Start () {
	
		// Both branches write 0, so the key is 0 after Start whether or not it already existed.
		if(!PlayerPrefs.HasKey("sp"))
		{
			PlayerPrefs.SetInt("sp",0);
		}
		else
		{
			PlayerPrefs.SetInt("sp",0);
		}
		if(!PlayerPrefs.HasKey("nsp"))
		{
			PlayerPrefs.SetInt("nsp",0);
		}
		else
		{
			PlayerPrefs.SetInt("nsp",0);
		}


		
		this.StartCoroutine(checkInternetConnection((isConnected) => {
			}));
	this.StartCoroutine(checkInternetConnection2((isConnected) => {
			}));
        }
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	IEnumerator checkInternetConnection(Action<bool> action){
    WWW www = new WWW("http://www.google.com");
    yield return www;
    // Whichever request finishes last sets the displayed text. onnet stays true once either
    // request succeeds.
    if (www.error != null) {
        action (false);
		
		GameObject.Find("Main Camera").GetComponent<GUIText>().text =" faile to internet";
    } else {
		
		GameObject.Find("Main Camera").GetComponent<GUIText>().text ="connect  to internet";
        action (true);
		
		onnet =true;
		ocs.Play();
    }
	
}
	IEnumerator checkInternetConnection2(Action<bool> action){
    WWW www = new WWW("http://www.sina.com");
    yield return www;
    if (www.error != null) {
        action (false);
		
		GameObject.Find("Main Camera").GetComponent<GUIText>().text =" faile to internet";
    } else {
		
		GameObject.Find("Main Camera").GetComponent<GUIText>().text ="connect  to internet";
        action (true);
		onnet =true;
		 ocs.Play();
    }
	
}
}
