// Stand-in for the weapon asset: a controller that fires its launchers, launchers that copy their
// missile at their own position and rotation, hit points, and a damage script that blows up.
using UnityEngine;

public class WeaponController : MonoBehaviour {
	public WeaponLauncher[] WeaponLists;

	public void LaunchWeapon(int index) {
		WeaponLists[index].Shoot();
	}
}

public class WeaponLauncher : MonoBehaviour {
	public GameObject Missile;
	public bool ShowHUD = true;
	public int Shots;

	public void Shoot() {
		if (Missile) {
			Instantiate(Missile, transform.position, transform.rotation);
		}
		Shots++;
	}
}

public class DamageManager : MonoBehaviour {
	public int HP = 100;
}

public class Damage : MonoBehaviour {
	public GameObject Effect;

	public void Active() {
		if (Effect) {
			Instantiate(Effect, transform.position, transform.rotation);
		}
		Destroy(gameObject);
	}
}
