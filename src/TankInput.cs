/*
 * Drives a TankController from the public fields goback and lr, and the B key sets WheelBreak. In
 * RoteMode 0, the device's x tilt yaws TurretPivot. LateUpdate adds y tilt, measured against the
 * reading taken in Start, into a clamped pitch for GunPivot. On the first collision with a
 * "gan"-tagged object that is not "Plane" and not static, it calls levelscore.mp once.
 */
using UnityEngine;

public class TankInput : MonoBehaviour {
	
	public TankController Controller;
	
	private TankController _Controller;
	
    private Quaternion ModelRotation = Quaternion.identity;
	
	private CamView camv;
	public float goback;
	public float lr;
	public float henyi;
	private float crutime;
	private float hittime;
	 
	
	
	public int RoteMode;
	
	private float x = 0.0f;
    private float y = 0.0f;
	
	
	public float xSpeed = 5.0f;
    public float ySpeed = 120.0f;

    public float yMinLimit = -5f;
    public float yMaxLimit = 20f;
	
	private bool control =true;
	
	
	
	void Awake () {
		
		   goback =0;	
		
		// Update writes only to _Controller, so reassigning Controller after Awake has no effect.
		_Controller = Controller;
		
	}
	
	void Start () {
  
		
		  Vector3 angles = transform.eulerAngles;
        x = angles.y;
        y = angles.x;
		
		// These are the baseline tilt values; LateUpdate measures y relative to iniy.
		inix = Input.acceleration.x;
		iniy = Input.acceleration.y;

	}
	public float inix;
	public float iniy;
	
    void OnDestroy() {
		print (Application.loadedLevelName+"script was removed");
	}
	
	
	void Update () {
		if(Input.GetKey(KeyCode.B))
			_Controller.WheelBreak = 1;
		else
			_Controller.WheelBreak = 0;
		_Controller.Vertical = goback;
		_Controller.Horizontal = lr;
		
		
		if(Input.GetMouseButton(0))	
		{
			
		}
		
		if(Input.GetMouseButtonUp(0))	
		{
			crutime =Time.time;	
		}
		
		if((Time.time-crutime)>1)
		{
		}
		
		switch(RoteMode)
		{
			
		case 0:
			
			
			if(Input.acceleration.x >0.2f  || Input.acceleration.x <-0.2f)
			{
				// Turns only while |x| is between 0.2 and 0.8. Degrees per frame are x times
				// xSpeed, so 0.5 gives 2.5.
				if(Input.acceleration.x >-0.8f && Input.acceleration.x <0.8f)
				{
			GameObject.Find("TurretPivot").transform.Rotate(Vector3.up * (Input.acceleration.x ) * xSpeed, Space.World);
				}
			}
			
			
			break;
			
		case 1:
			
			print("1");
			break;
		case 2:
			print("2");
				break;
				
		}
		
	}
	
	
	
	public void OnGUI () {
		
	}
	
	public float fixY;
	
	void LateUpdate ()
	{
		 
			// Uses a 0.15 dead zone around the baseline. A 0.25 offset adds 0.25 × 120 × 0.02 =
			// 0.6 degrees per frame.
			if(Input.acceleration.y -iniy >0.15f  || Input.acceleration.y-iniy <-0.15f)
			{
				y += (Input.acceleration.y-iniy) * ySpeed * 0.02f;
			
			fixY = y;
			}
		
		
			y = ClampAngle(y, yMinLimit, yMaxLimit);
			
			Quaternion gr =Quaternion.Euler(y,0,0);
			
			
      		GameObject.Find("GunPivot").transform.localRotation =gr;
	}
	
 	
	/// <summary>
	/// Wraps one turn outside ±360, then clamps. For example, 400 with limits 0..20 becomes 40 and
	/// then 20.
	/// </summary>
	static float ClampAngle (float angle, float min, float max)
	{
		if (angle < -360F)
			angle += 360F;
		if (angle > 360F)
			angle -= 360F;
		return Mathf.Clamp (angle, min, max);
	}
	
	public float texty;
	
	void OnCollisionEnter (Collision collision) {


		// pendao limits the mp call to one per component lifetime.
		if(collision.gameObject.name !="Plane" && pendao ==false && collision.gameObject.isStatic !=true){
			
			if(collision.transform.tag =="gan")
			{
				print("hit");
				
			var hhc = (levelscore)FindObjectOfType(typeof(levelscore));	
			
			hhc.mp();
			
			pendao = true;
			print(collision.transform.name);
			
			}
			
		}
	}
	private bool pendao;
	
}
