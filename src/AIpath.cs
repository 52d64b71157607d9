/*
 * Moves the object forward each frame and bobs it up and down between bounds around its starting
 * height. It also removes the object when it is too near to or too far from the scene object named
 * "Body". Start sets up timed callbacks: cr checks distance every 15 seconds, and decf raycasts
 * ahead every 5 seconds to switch a slow yaw on or off. When fttbole is set, ctpo picks a new
 * facing target near Body every 10 seconds, and Update turns toward it through ftt. In that mode
 * Update skips all movement for any frame spent within 66 units of Body.
 */
using UnityEngine;

public class AIpath : MonoBehaviour {
	
	
	public bool bOpenMenu;
	public bool bOpenMenu2;
	public float fy;
	public float py;
	public float iny;
	public bool roah;
	public float movs=0.1f;
	public float mrg=3000;
	public float ddmr=500;
	public bool fttbole;
	public Quaternion tridentity;
	private float Speed = 80;
	private float Damping = 3;
	void Awake () {
		// Objects placed within ddmr units of Body (500 by default) are destroyed as soon as they
		// wake.
		float distance = Vector3.Distance(GameObject.Find("Body").transform.position, this.transform.position);
if (distance<ddmr)
{
	Destroy(gameObject);	
}		
        }
        void OnCollisionEnter (Collision collision){
       print("nuhittarg");
       if (collision.gameObject.tag!="Finish"&&collision.gameObject.tag!=gameObject.tag){
           print ("nuhittarg");
       
       }
       
       
}
void ftt (){
    if(transform.rotation != tridentity) {
        print (tridentity);
        // Eases toward the target rotation by a fraction of Damping times frame time, so it slows
        // as it nears.
        transform.rotation = Quaternion.Slerp(transform.rotation, tridentity, Time.deltaTime * Damping);
   }
   
   
   }
      
         
	// Use this for initialization
	void Start () {
		
		// Baseline for the bob; the limits are iny plus or minus py in local space.
		iny=transform.localPosition.y;
		InvokeRepeating("cr", 15, 15);
		InvokeRepeating("decf", 1, 5);
		if (fttbole)InvokeRepeating("ctpo", 1, 10);
   
	}
	
	// Update is called once per frame
	void Update () {
		if (fttbole){
		float distance = Vector3.Distance(GameObject.Find("Body").transform.position, this.transform.position);
		if (distance<66){
		print ("dis < 15"+distance);
		return;
		}
		        ftt ();
        }
           
		if(roah)transform.Rotate(0, 1*Time.deltaTime, 0);
		transform.Translate(     new Vector3(0,0,1)*Time.deltaTime*movs);
		if(bOpenMenu)transform.Translate(0,fy/Random.Range(135,56),0);
		if(bOpenMenu2)transform.Translate(0,-fy/Random.Range(135,56),0);
		// Flips direction once a limit is passed; for example, with iny 10 and py 2, climbing
		// stops above 12 and descending stops below 8.
		if(transform.localPosition.y>iny+py)
		{
			bOpenMenu=false;
			bOpenMenu2=true;
		}
		if(transform.localPosition.y<iny-py)
		{
			bOpenMenu=true;
			bOpenMenu2=false;
		}
}
void cr ()
{
	float distance = Vector3.Distance(GameObject.Find("Body").transform.position, this.transform.position);
	// Beyond mrg units (3000 by default) the object removes itself.
	if (mrg<distance)
	{

					Destroy(gameObject);
	}
}
void decf ()
{print("ra");
	RaycastHit hit;
    	if(Physics.Raycast(transform.position,transform.forward, out hit)) {

                                                            	            float point = hit.distance;
                                                    		Debug.DrawLine(transform.position,hit.point, Color.blue);

    	// Obstacles within 244 units ahead start a slow turn; a miss ends it.
    	if (point<244)
    	{
    	 roah=true;
    	}
    	else
    	roah=false;
    
    
    }
    	else roah=false;
	print ("raend");
}
void ctpo ()
{

	// The aim point is Body's x and z, each offset by roughly plus or minus 15, at height 12 plus
	// an offset from -5 up to 15, taken as a direction from this object.
	tridentity = Quaternion.LookRotation (new Vector3(GameObject.Find ("Body").transform.position.x+Random.Range(-15,15),12+Random.Range(-5,15),GameObject.Find ("Body").transform.position.z+Random.Range(-15,15))    - transform.transform.position);

}
}
