/*
 * Shows a hidden report button when a non-static object named Body enters this trigger and slides
 * it left each frame, and Grpt pays the reward and removes it.
 */
using UnityEngine;

public class skksk : MonoBehaviour {
	
	public GameObject rbut;
	public float buos;
	public float buost;
	public bool csrbbolean;
	public AudioSource rpsound;
	public GameObject getashow;
	// Use this for initialization
	void Start () {
		buost=Time.time;
		// Find only returns active objects, so report must start active; it stays hidden until a
		// trigger shows it.
		rbut=GameObject.Find("report");
		rbut.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		if(csrbbolean)
		if(rbut){
					bup();
				
				
				
			}
			
	}
	
	 void OnTriggerEnter (Collider collision) {
	if(collision.gameObject.name=="Body")
		if(!collision.gameObject.isStatic)
		{
			print("get k141");
		
			if(rbut)
			rbut.SetActive(true);
			csrbbolean=true;
			
		}
		
	}
	
	
	void bup() {
		buos-=1*Time.deltaTime;
		// buos falls by one per second, so the leftward step grows; the step is applied once per
		// Finish-tagged object until Offset.x reaches -55.
		foreach(GameObject child in GameObject.FindGameObjectsWithTag("Finish")){
			if(rbut.transform.GetComponent<EasyButton>().Offset.x>-55)
				rbut.transform.GetComponent<EasyButton>().Offset=new Vector2(rbut.transform.GetComponent<EasyButton>().Offset.x+buos,rbut.transform.GetComponent<EasyButton>().Offset.y) ;
			
		}
	}
	
	
	public void Grpt(){
		rpsound.Play();
		int fkti=PlayerPrefs.GetInt("fkti");
		PlayerPrefs.SetInt("fkti",fkti+1);
		int cash=PlayerPrefs.GetInt("cash");
		PlayerPrefs.SetInt("cash",cash+5000);
		Destroy(rbut.gameObject);
		if(getashow){
				Instantiate(getashow, transform.position, transform.rotation);
				
			}
	}
}
