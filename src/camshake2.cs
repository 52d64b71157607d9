/*
 * While isShake is set, jitters this object's x and y for ShakeTime seconds, then snaps x and y to
 * zero and rearms for one second.
 */
using UnityEngine;

public class camshake2 : MonoBehaviour
{
	public bool isShake;

	private float shakeDelta = 0.75f;
	public float ShakeTime = 1f;
	private void Update()
	{
		if (isShake && ShakeTime > 0f)
		{
			ShakeTime -= Time.deltaTime;
			if (ShakeTime <= 0f)
			{
				ShakeTime = 1f;
				transform.position = new Vector3(0f, 0f, transform.position.z);
			}
			else
			{
				// -0.75 plus a 0–1 random value puts each axis in -0.75 to 0.25.
				transform.position = new Vector3(-shakeDelta + 1f * Random.value, -shakeDelta + 1f * Random.value, transform.position.z);
			}
		}
	}
}
