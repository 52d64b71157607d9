/*
 * Spawns cacobj here one second after start, then at an interval of noiat plus 1 or 2 seconds,
 * chosen once in Start. Each copy's AIpath gets fttbole set and movs 7.
 */
using UnityEngine;

public class carrieraircraft : MonoBehaviour
{
	public int noia;
	private void Start()
	{
		InvokeRepeating("cr", 1f, noiat + Random.Range(1, 3));
	}
	public int noiat = 15;
	private void Update()
	{
	}
	public GameObject cacobj;
	private void cr()
	{
		print("ra+noia" + noia);
		GameObject aircraft = (GameObject)Instantiate(cacobj, transform.position, Quaternion.identity);
		noia++;
		aircraft.transform.GetComponent<AIpath>().fttbole = true;
		aircraft.transform.GetComponent<AIpath>().movs = 7f;
		// Starting from noia 0, the fifth spawn raises it to 5 and stops the repeat.
		if (noia > 4)
		{
			CancelInvoke("cr");
		}
	}
}
