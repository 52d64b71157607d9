/*
 * A gun that fires one shot and then reloads, with zoom and vision modes and an aim overlay. Start
 * parents it under CamGun and zeroes the pivot rotations. fire spawns the bullet and effect, then
 * closes openfire and starts the reload, and Update reopens openfire after ReloadTime. SCF and SCV
 * switch three named cameras and the TankInput speeds only while showaim is set, and their modes
 * drive the labels OnGUI draws.
 */
using UnityEngine;
public class rayfire : MonoBehaviour
{
	/// <summary>
	/// Reference resolution: every GUI rect below is laid out in 1920x1080 units and scaled to the
	/// real screen.
	/// </summary>
	private const float Width = 1920.0f;
	private const float Height = 1080.0f;
	public GameObject Bullet;
	public Transform FirePoint;
	public bool openfire;
	public GameObject fireEffectPrefab;
	public int CurrBullet;
	public int BulletCnt = 30;
	public float BulletSpeed;
	public float ReloadTime = 5f;
	public Texture2D aimtex;
	public Texture2D aimtey;
	public Texture2D aimtew;
	public Texture2D compasspic;
	public float compass;
	bool showy;
	bool showw;
	public bool showaim;
	public GameObject nv;
	public GameObject hv;
	float dis;
	public GUISkin skin;
	public GUIStyle myStyle;
	public int SCFMode = 0;
	public int visionMode = 0;
	public bool Reloading;
	float reloadTimeTemp;
	public float ReloadingProcess;
	public AudioClip SoundReloaded;
	public AudioClip SoundReloading;
	public AudioClip[] fireAudio;
	public AudioSource zoombutton;
	private void Start (){
		Vector3 zero = Vector3.zero;
		GameObject.Find("TurretPivot").transform.localRotation = Quaternion.Euler(zero);
		GameObject.Find("GunPivot").transform.localRotation = Quaternion.Euler(zero);
		CurrBullet = BulletCnt;
		print (SCFMode);
		// Zeroing the local position puts this object at CamGun's origin, so OnGUI's range ray
		// starts there.
		transform.parent = GameObject.Find("CamGun").transform;
		transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
		openfire = true;
		nv.SetActive(false);
		hv.SetActive(false);
	}
	private void Update (){
		if (showaim && openfire)
		{

		}
		if (Reloading)
		{
			// Falls from 1 to 0 over the reload: with ReloadTime 5, two seconds in gives 0.2 × 3 =
			// 0.6.
			ReloadingProcess = (1 / ReloadTime) * (reloadTimeTemp + ReloadTime - Time.time);
			if (Time.time >= (reloadTimeTemp + ReloadTime))
			{
				openfire = true;
				Reloading = false;
				if (audio && SoundReloaded)
				{
					audio.PlayOneShot(SoundReloaded);
				}
			}
		}
	}
	public void fire (){
		// Shots are ignored while reloading or when CurrBullet is 0; nothing in this class refills
		// CurrBullet after Start.
		if (openfire)
		{
			if (CurrBullet > 0)
			{
				if (fireAudio.Length > 0)
				{
					AudioSource.PlayClipAtPoint(fireAudio[Random.Range(0, fireAudio.Length)], GameObject.Find("Main Camera").transform.position);
				}
				Handheld.Vibrate();
				print ("f");
				Instantiate(this.Bullet, FirePoint.transform.position, FirePoint.transform.rotation);
				Instantiate(this.fireEffectPrefab, FirePoint.transform.position, FirePoint.transform.rotation);
				CurrBullet--;
				// Every shot closes fire and starts a reload, so the gun fires at most once per
				// ReloadTime.
				openfire = false;
				Reloading = true;
				reloadTimeTemp = Time.time;
				if (audio && SoundReloading)
				{
					audio.PlayOneShot(SoundReloading);
				}
			}
		}
	}
	public void SCF ()
	{
		zoombutton.Play();
		// Without showaim, the button only plays its sound.
		if (showaim)
		{
			// Cycles 0, 1, 2, 0. Each step gives all three cameras the same field of view (100,
			// 33, 1) and lowers the TankInput look speeds as zoom rises.
			SCFMode++;
			if (SCFMode > 2)
			{
				SCFMode = 0;
			}
			print(SCFMode);
			switch (SCFMode)
			{
			case 0:
				GameObject.Find("Camblack").GetComponent<Camera>().fieldOfView = 100;
				GameObject.Find("CamGreem").GetComponent<Camera>().fieldOfView = 100;
				GameObject.Find("CamNomal").GetComponent<Camera>().fieldOfView = 100;
				TankInput tankInput = (TankInput)FindObjectOfType(typeof(TankInput));
				tankInput.xSpeed = 10f;
				tankInput.ySpeed = 120f;
				break;
			case 1:
				GameObject.Find("Camblack").GetComponent<Camera>().fieldOfView = 33;
				GameObject.Find("CamGreem").GetComponent<Camera>().fieldOfView = 33;
				GameObject.Find("CamNomal").GetComponent<Camera>().fieldOfView = 33;
				TankInput tankInput1 = (TankInput)FindObjectOfType(typeof(TankInput));
				tankInput1.xSpeed = 3f;
				tankInput1.ySpeed = 30f;
				break;
			case 2:
				GameObject.Find("Camblack").GetComponent<Camera>().fieldOfView = 1;
				GameObject.Find("CamGreem").GetComponent<Camera>().fieldOfView = 1;
				GameObject.Find("CamNomal").GetComponent<Camera>().fieldOfView = 1;
				TankInput tankInput2 = (TankInput)FindObjectOfType(typeof(TankInput));
				tankInput2.xSpeed = 1f;
				tankInput2.ySpeed = 2f;
				break;	
			}
		}
	}
	public void SCV ()
	{
		zoombutton.Play();
		if (showaim)
		{
			// Cycles 0, 1, 2. The camera with depth 1 draws on top, and showy or showw picks which
			// overlay texture OnGUI adds.
			visionMode++;
			if (visionMode > 2)
			{
				visionMode = 0;
			}
			print(visionMode);
			switch (visionMode)
			{
			case 0:
				GameObject.Find("Camblack").GetComponent<Camera>().depth = 0;
				GameObject.Find("CamGreem").GetComponent<Camera>().depth = 0;
				GameObject.Find("CamNomal").GetComponent<Camera>().depth = 1;
				showy = true;
				showw = false;
				break;
			case 1:
				GameObject.Find("Camblack").GetComponent<Camera>().depth = 1;
				GameObject.Find("CamGreem").GetComponent<Camera>().depth = 0;
				GameObject.Find("CamNomal").GetComponent<Camera>().depth = 0;
				showw = true;
				showy = false;
				break;
			case 2:
				GameObject.Find("Camblack").GetComponent<Camera>().depth = 0;
				GameObject.Find("CamGreem").GetComponent<Camera>().depth = 1;
				GameObject.Find("CamNomal").GetComponent<Camera>().depth = 0;
				showw = true;
				showy = false;
				break;
			}
		}
	}
	void OnGUI()
	{
		if (skin) 
		{
			GUI.skin = skin;
		}
		if(showaim)
		{
			// Before any SCV call both flags are false, so the first frame falls back to the showy
			// overlay.
			if(!showw && !showy)
			{
				showy = true;
			}
			// For example, on a 1280x720 screen rx and ry are both 2/3, so the 1920x1080 layout
			// fills the screen.
			float rx = Screen.width / Width;
			float ry = Screen.height / Height;
			GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1));
			RaycastHit hit = new RaycastHit();
			// Range is measured along this object's forward axis; Mathf.Floor drops the fraction,
			// so a hit at 12.9 shows "12  M".
			if (Physics.Raycast(transform.position, transform.forward, out hit))
			{
				dis = hit.distance;
				GUI.Label(new Rect(1290, 540, 256.0f, 1256), Mathf.Floor(dis) + "  M", myStyle);
			}
			else
			{
				GUI.Label(new Rect(1290, 500, 1256, 1256), "NOTARGET", myStyle);
			}
			// aimtex is always drawn; aimtew or aimtey is then laid over it according to the
			// vision flags.
			GUI.DrawTexture(new Rect(0, 0, Width, Height), aimtex);
			if(showw == true)
			{
				GUI.DrawTexture(new Rect(0, 0, Width, Height), aimtew);
			}
			if(showy == true)
			{
				GUI.DrawTexture(new Rect(0, 0, Width, Height), aimtey);
			}
			// The left label mirrors SCFMode and the right label visionMode, so they stay in step
			// with SCF and SCV.
			if(SCFMode == 0)
			{
				GUI.Label(new Rect(10, 490, 1256, 1256), "1x", myStyle);
			}
			if(SCFMode == 1)
			{
				GUI.Label(new Rect(10, 490, 1256, 1256), "6x", myStyle);
			}
			if(SCFMode == 2)
			{
				GUI.Label(new Rect(10, 490, 1256, 1256), "24", myStyle);
			}
			if(visionMode == 0)
			{
				GUI.Label(new Rect(1820, 490, 1256, 1256), "SV", myStyle);
			}
			if(visionMode == 1)
			{
				GUI.Label(new Rect(1820, 490, 1256, 1256), "HV", myStyle);
			}
			if(visionMode == 2)
			{
				GUI.Label(new Rect(1820, 490, 1256, 1256), "NV", myStyle);
			}
		}
	}
}
