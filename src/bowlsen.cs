/*
 * Moves the "Body" object every frame: it drifts forward at movs per second and bobs up and down
 * within py of iny. It also yaws while a forward raycast finds something closer than 333 units.
 * Every 15 seconds this object is destroyed if it is farther than mrg from Body.
 */
using UnityEngine;

public class bowlsen : MonoBehaviour
{
	public GameObject sib;
	public bool bOpenMenu;
	public bool bOpenMenu2;
	public float fy;
	public float py;
	public float iny;
	private bool checkrange;
	public bool roah;
	public GameObject lig;
	public Vector3 ool;
	public bool mdecfbo;
	public GameObject partspray;
	public float movs = 0.1f;
	public float mrg = 3000f;
	private void OnCollisionEnter(Collision collision)
	{
		print("nuhittarg");
		if (collision.gameObject.tag != "Finish")
		{
			if (collision.gameObject.tag != gameObject.tag)
			{
				print("nuhittarg");
			}
		}
	}
	private void Start()
	{
		// iny comes from this object's local y, but the bobbing checks compare sib's local y
		// against it.
		iny = transform.localPosition.y;
		InvokeRepeating("cr", 15f, 15f);
		if (!mdecfbo)
		{
			// decf runs once a second unless mdecfbo is set, and it is the only code here that
			// sets roah.
			InvokeRepeating("decf", 1f, 1f);
		}
	}
	private void Update()
	{
		if (sib == null)
		{
			// Runs while sib is unassigned. It reparents lig and partspray under Body, and the
			// world position of the "pup" object is used as partspray's local position.
			sib = GameObject.Find("Body");
			lig.transform.parent = sib.transform;
			lig.transform.position = ool;
			if (partspray)
			{
				partspray.transform.parent = sib.transform;
				partspray.transform.localPosition = GameObject.FindGameObjectWithTag("pup").transform.position;
			}
		}

		if (roah)
		{
			sib.transform.Rotate(0f, 22f * Time.deltaTime, 0f);
		}
		sib.transform.Translate(Vector3.forward * Time.deltaTime * movs);
		if (bOpenMenu)
		{
			sib.transform.Translate(0f, fy / Random.Range(135, 56), 0f);
		}
		if (bOpenMenu2)
		{
			sib.transform.Translate(0f, -fy / Random.Range(135, 56), 0f);
		}
		// Direction flips at the edges of the band: with iny 10 and py 2, sib heads down once y
		// passes 12 and up once it drops below 8.
		if (sib.transform.localPosition.y > iny + py)
		{
			bOpenMenu = false;
			bOpenMenu2 = true;
		}
		if (sib.transform.localPosition.y < iny - py)
		{
			bOpenMenu = true;
			bOpenMenu2 = false;
		}
		if (checkrange)
		{
		}
	}
	private void cr()
	{
		float distance = Vector3.Distance(GameObject.Find("Body").transform.position, transform.position);
		// This is a raw distance, so with the default mrg of 3000 the object is removed beyond
		// 3000 units.
		if (mrg < distance)
		{
			Destroy(gameObject);
		}
	}
	private void decf()
	{
		print("ra");
		RaycastHit raycastHit;
		if (Physics.Raycast(sib.transform.position, sib.transform.forward, out raycastHit))
		{
			float distance = raycastHit.distance;
			print("distanceToGround:" + distance);
			Debug.DrawLine(sib.transform.position, raycastHit.point, Color.blue);
			// roah is also cleared when nothing is hit, so yawing only happens while something is
			// within 333 units ahead.
			if (distance < 333f)
			{
				roah = true;
			}
			else
			{
				roah = false;
			}
		}
		else
		{
			roah = false;
		}
		print("raend");
	}
}
