/*
 * Moves the scene object named "Body" with a joystick read from "czg" and runs timed dive and rise
 * motions. dive and floating play dirvsound, wait 2 seconds, then set a flag and the shared
 * timestamp dt. Update then lerps Body's height toward a depth target until a threshold clears
 * that flag. Joystick input builds up in fg and rg, which steer Body each frame, and ptm copies fg
 * to the "pup"-tagged objects. MouseOrbit.control is turned off while the stick moves and back on
 * when it is idle.
 */
using UnityEngine;
using System.Collections;

public class SubControl : MonoBehaviour {
	private EasyJoystick mJoystick;
public  float mX;
public  float mY;

private GameObject sub;

private float maxangle;
private float angles;
private float x = 0.0f;
private float z = 0.0f;

public bool diveboal;
public bool floatingboal;
	private float dt;
	private float dtt;
 
 public AudioSource dirvsound;
 
 public AudioSource uws;

 public float fg;
 public float rg;

 /// <summary>
 /// Assigned in Start to zero Body's local rotation.
 /// </summary>
 private Quaternion SubRotation = Quaternion.identity;
	
	void Start () {
		

		
		// ptm reads only fg and the "pup"-tagged objects, so it can run before sub is assigned.
		ptm();
		sub= GameObject.Find("Body");
		
		mJoystick = GameObject.Find("czg").GetComponent<EasyJoystick>();
		
		 Vector3 angles = sub.transform.localEulerAngles;
     	 x = angles.y;
		 z = angles.z;
		 sub.transform.localRotation =SubRotation;
	}
	
	public void dive()
	{
		dirvsound.Play();
		StartCoroutine(ddive());	
		
		
		
	}
		
		
	private IEnumerator ddive() {
       
		yield return new WaitForSeconds(2);
		// Start the action.

		diveboal =true;
		// dt is shared with dfloating and marks when the motion began, so the lerp factors in
		// Update and uph start near zero.
		dt = Time.time;
		
		
			
    }
	
	public void floating()
	{
		
		dirvsound.Play();
		
		StartCoroutine(dfloating());
	}
	
	private IEnumerator dfloating() {
       
		yield return new WaitForSeconds(2);
		// Start the action.

		floatingboal =true;
		dt = Time.time;
		
	}

	
	void uph()
	{
		float tt;
		
		// Pitch eases from 0 to -22 degrees at 0.2 per second of elapsed time. For example, 2.5 s
		// gives -11 and 5 s or more gives -22.
		tt =Mathf.LerpAngle(0,-22,(Time.time-dt)*0.2f);
		
		sub.transform.localEulerAngles = new Vector3(tt,sub.transform.localEulerAngles.y,0);
	}

	void zh()
	{
		float tt;
		
		// The 3-second offset keeps t at or below 0 (no change) for 3 s after dt. Pitch then
		// returns to 0 over the following 5 s.
		tt =Mathf.LerpAngle(sub.transform.localEulerAngles.x,0,(Time.time-dt-3)*0.2f);
		
		sub.transform.localEulerAngles = new Vector3(tt,sub.transform.localEulerAngles.y,0);
	}
	void Update () {
		
		
		
		if(sub.transform.position.y >-33f &sub.transform.localEulerAngles.x !=0 && diveboal == false)
		{
			print("zh");
			
			zh();
		}
		
		
		var Mo = (MouseOrbit)FindObjectOfType(typeof(MouseOrbit));
		if(diveboal)
		{
			floatingboal =false;
			
			// t is elapsed/111, and the target is -165, but the flag clears below -150, so the
			// dive stops before reaching the target.
			sub.transform.position =Vector3.Lerp(sub.transform.position,new Vector3(sub.transform.position.x,-165,sub.transform.position.z),(Time.time-dt)/111);
				
			if(sub.transform.position.y  <-150f)
			{
				diveboal =false;
			}
			
		}
		
		
		if(floatingboal)
		{
			
			diveboal =false;
			
			if(sub.transform.position.y <-50f)
			uph();
			
			
			// Rises toward -2 with t of elapsed/66 and stops once above -3.
			sub.transform.position =Vector3.Lerp(sub.transform.position,new Vector3(sub.transform.position.x,-2,sub.transform.position.z),(Time.time-dt)/66);
				 
			
			if(sub.transform.position.y >-3f)
			{
				
				floatingboal =false;
			}
		}
		
		
		// On the frame the left button is released, all steering and rg decay below are skipped.
		if(Input.GetMouseButtonUp(0))
			return;
		
		
		SubRotation.z =0;
		
		
		
		if(sub)
		{	
		
			
		// A 0.2 dead zone applies to x only. mY is used raw.
		if(mJoystick.JoystickAxis.x >0.2f  || mJoystick.JoystickAxis.x <-0.2f)
		{
		mX =mJoystick.JoystickAxis.x ;
				
		}
		else
		{
				
		mX =0 ;
		}
			
		mY = mJoystick.JoystickAxis.y ;
		
		if(mX !=0 || mY !=0)
		{
		
			if(fg <100 )
				fg +=mY;
		
			// rg stops accumulating once it leaves -100..100. For example, 99.5 + 0.8 = 100.3, and
			// after that no further adds happen.
			if(rg <100 &rg >-100 )
				rg +=mX;
			
			
		
			
		if(Mo.control ==true)
			{
				Mo.control =false;
 			}
		}	

			// Yaw in degrees per frame, not scaled by deltaTime. For example, rg 100 with mX 0
			// turns 0.5 degrees each frame.
			sub.transform.Rotate(Vector3.up *(mX/10+rg/10)*0.05f, Space.World);
			// Speed is mY + fg/20 units per second, so fg 100 adds 5.
			sub.transform.Translate (Vector3.forward * (mY+fg/20) *1f * Time.deltaTime);
	   

		if(sub.transform.localPosition.y < 4f )
		{
			
		}
		
		}
		
		
		if(mX ==0  &mY ==0  &Mo.control ==false)
		{
				Mo.control =true;
		}
		
		if(Input.GetMouseButtonUp(0))
		{
			Mo.control =true;
			ptm();
		}
		
		
		if(Input.GetMouseButtonDown(0))
		{
 			if(mY >0.1f || mY <-0.1f)
			{
				fg -=1;
			}
		}
		
		if(Input.GetMouseButton(0))
		{
			ptm();
		}
		
		
		if(mY ==0  && fg >0)
		{
		}
		
		if(fg <0)
		{
			fg=0;
		}
		
		
		
		
		// rg decays by 1 per frame while x is centered and snaps to 0 inside ±5. For example, 7
		// goes to 6, then 5, then 0.
		if(mX ==0  && rg >0)
		{
			rg-=1;
			if(rg <5)
			{
				rg =0;
			}
		}
		if(mX ==0  && rg <0)
		{
			rg+=1;
			if(rg >-5)
			{
				rg =0;
			}
		}
		
	}
	
	public void ptm()
	{
		var props =GameObject.FindGameObjectsWithTag("pup");
		foreach(var prop  in props)
		{
			prop.GetComponent<rote>().rz =fg;
		}
	}
	
	
	void FixedUpdate()

{
	if(GameObject.Find("EngP"))
	{
			
			// Thrust scales with EngP's local y times 222, applied along Body's forward axis each
			// physics step.
			sub.GetComponent<Rigidbody>().AddRelativeForce(Vector3.forward * GameObject.Find("EngP").transform.localPosition.y *222);
			
		}
		}
		
		

}
