// Stand-in for the orbit camera script, as the author changed it (control hands the camera to the
// steering). While control is set and there is a target, it keeps its object distance behind the
// target, looking at it.
using UnityEngine;

public class MouseOrbit : MonoBehaviour {
	public Transform target;
	public float distance = 110;
	public float maxDistance = 300;
	public float yMinLimit = -40;
	public bool control = true;

	void LateUpdate() {
		if (control && target) {
			transform.position = target.position - target.forward * distance;
			transform.LookAt(target);
		}
	}
}
