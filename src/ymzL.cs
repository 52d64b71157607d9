/*
 * Every 111 seconds, after a 5.7-second delay, Launchymz sets startymz. The next Update then stops
 * this object's audio and starts a repeating Launch. Launch fires rocket copies parented under
 * this object with randomized velocity.
 */
using UnityEngine;

public class ymzL : MonoBehaviour
{
	public GameObject rocket;
	public float timeMin = 0.7f;
	public float timeMax = 1.7f;
	public float randomxz = 150.0f;
	public float speed = 550.0f;
	public float speedRandom = 100.0f;
	public bool stop;
	private float time;
	private float nextfire;
	public bool startymz;
	void Start ()
	{
		InvokeRepeating("Launchymz",5.7f,111f);
	}
	
	void Update ()
	{
		if(startymz)
		{
			stopymzsound();
			time = Random.Range(timeMin, timeMax);
			// Earlier Launch repeats are not cancelled here; whatever their number, nextfire keeps
			// shots at least a random timeMin–timeMax apart.
			InvokeRepeating("Launch",time,time);
			startymz = false;
		}	
	}
	void Launch ()
	{
		time = Random.Range(timeMin, timeMax);
		if(Time.time > nextfire)
		{
			nextfire = Time.time + Random.Range(timeMin, timeMax);
			GameObject launched = Instantiate(rocket, transform.position, transform.rotation) as GameObject;
			launched.transform.parent = transform;
			float x = Random.Range(-randomxz, randomxz);
			float z = Random.Range(-randomxz, randomxz);
			// The velocity is built in local space and turned to world space. x and z fall within
			// ±randomxz, and y is speed ±speedRandom, 450–650 with the defaults.
			launched.rigidbody.velocity = transform.TransformDirection(x, speed + Random.Range(-speedRandom, speedRandom), z);
		}
	}
	void Launchymz ()
	{
		print("y");
		startymz = true;
	}
	public void stopymzsound ()
	{
		audio.Stop();	
	}
}
