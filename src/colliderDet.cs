/*
 * On collision, spawns the explosion prefab at the first contact point and destroys this object;
 * each frame, a ray cast along the local down direction also reports and draws the ground
 * distance.
 */
using UnityEngine;

public class colliderDet : MonoBehaviour {

public Transform explosionPrefab;
	
void OnCollisionEnter(Collision collision)
	{
		ContactPoint contact = collision.contacts[0];
		Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
		Vector3 pos = contact.point;
		
		Instantiate(explosionPrefab, pos, rot);
		Destroy(this.gameObject);
	}
	
	void Update () {
		
		
		RaycastHit hit;
		if (Physics.Raycast(transform.position, -transform.up, out hit))
		{
 
			float distanceToGround = hit.distance;
			print(distanceToGround);
			print(hit.transform.position);
		
		
			Debug.DrawLine (transform.position, hit.point, Color.blue);
			// This runs on every frame that the ground is under one unit away, so an explosion is
			// spawned each frame rather than once.
			if(  distanceToGround<1){
				
			
				Instantiate(explosionPrefab, hit.point,Quaternion.identity);
				
			}
			
			
			
	}
	}
}
