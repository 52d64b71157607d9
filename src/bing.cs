/*
 * Once its CharacterJoint has no connected body, it schedules Launch after a random 0.4–0.7 s
 * delay. Launch destroys this GameObject and spawns the "boom" resource at its position.
 */
using UnityEngine;

public class bing : MonoBehaviour {
	private bool bb;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// bb stops Launch from being scheduled again on later frames.
		if(transform.GetComponent<CharacterJoint>().connectedBody ==null && bb ==false)
		{
			bb =true;
			InvokeRepeating("Launch",Random.Range(0.4f,0.7f),11);
		}
	}
	
	void Launch()
	{
		
		print(Time.time);
		audio.Play();
		killme();
		creatboom();
		InvokeRepeating("killme",Random.Range(1.514f,1.87f),11);
		
		
	}
	
	void creatboom()
	{
		
		audio.Stop();
		var fp = transform.position;
		
		Instantiate(Resources.Load("boom"),fp,Quaternion.identity);
		
	}
	void killme()
	{
		Destroy(gameObject);
	}
}
