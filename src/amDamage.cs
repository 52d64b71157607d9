/*
 * When a trigger collider tagged "Bullet" enters, destroys that bullet, calls Active on this
 * object's Damage component, then destroys this object.
 */
using UnityEngine;

public class amDamage : MonoBehaviour
{
	private void Start()
	{
	}
	private void Update()
	{
	}
	private void OnTriggerEnter(Collider collision)
	{
		print("OnTriggerEnter+" + collision.gameObject);
		if (collision.tag == "Bullet")
		{
			Destroy(collision.gameObject);
			// Unity defers Destroy to the end of the frame, so this component still exists when
			// Active runs.
			transform.GetComponent<Damage>().Active();
			Destroy(gameObject);
		}
	}
	private void OnCollisionEnter(Collision collision)
	{
		print("OnCollisionEnter+" + collision.transform);
	}
}
