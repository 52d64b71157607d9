/*
 * While isShake is set, moves the camera viewport to a random offset up to fps (20) times a
 * second. After ShakeTime it restores the full-screen rect and rearms for one second.
 */
using UnityEngine;

public class camshake3 : MonoBehaviour
{
	public bool isShake;
	private float frameTime;
	private float time;
	public float ShakeTime = 1f;
	public float ShakeDelta = 0.1f;
	private float fps = 20f;
	private void Update()
	{
		ShakeCamera();
	}
	private void ShakeCamera()
	{
		if (isShake)
		{
			time += Time.deltaTime;
			if (ShakeTime > 0f)
			{
				ShakeTime -= Time.deltaTime;
				if (ShakeTime <= 0f)
				{
					camera.rect = new Rect(0f, 0f, 1f, 1f);
					ShakeTime = 1f;
				}
				else
				{
					frameTime += Time.deltaTime;
					if (frameTime >= 1f / fps)
					{
						frameTime = 0f;
						// With ShakeDelta 0.1, each offset is 0.1 × (-0.1 to 1.9), giving -0.01 to
						// 0.19.
						camera.rect = new Rect(0.1f * (-ShakeDelta + 2f * Random.value), 0.1f * (-ShakeDelta + 2f * Random.value), 1f, 1f); 
					}
				}
			}
		}
	}
}
