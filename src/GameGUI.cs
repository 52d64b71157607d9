/*
 * Runs a tank-selection screen. A Player-tagged object is removed at start, and the names of the
 * Tanks prefabs are cached for a one-column selection grid. Choosing an entry, or swiping the
 * "switch" joystick and releasing, replaces the tank at PivotPoint with a new instance. The
 * switchTank flag gates each change until the grid is shown again or the joystick returns to
 * centre.
 */
using UnityEngine;

[RequireComponent(typeof (AudioSource))]
public class GameGUI : MonoBehaviour {
	
	private int curentNumber = -1;
	string s;
	
	public Transform PivotPoint;
	public TankController[] Tanks;
	
	private TankController tank;
	
	private int number;
	
	private string[] tanksName;
	
	private int count;

	EasyJoystick mJoystick;
	
	public bool switchTank;
	public GUISkin skin;

	public AudioClip o2;

	public  float textthrow;
	public float currenttime;
	// Use this for initialization
	void Start () {
		Destroy(GameObject.FindGameObjectWithTag("Player"));
		mJoystick=GameObject.Find("switch").GetComponent<EasyJoystick>();
		switchTank=true;
		count=Tanks.Length;
		tanksName=new string[count];
		for(int i=0;i<tanksName.Length;i++)
		{
			tanksName[i]=Tanks[i].name;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			currenttime=Time.time;
		}

		if(Input.GetMouseButtonUp(0))
		{
			currenttime=Time.time;
		}

		// Lerp clamps t to 0..1, so textthrow rises from -1111 to 222 over the second after the
		// last press or release; at 0.5 s it is -444.5. Reaching 222 turns off the "PS" emission.
		textthrow=Mathf.Lerp(-1111f,222f,(Time.time-currenttime)*1);

		if(textthrow==222f){
			GameObject.Find("PS").GetComponent<ParticleSystem>().enableEmission=false;
		}



		// Wraps the index into 0..9: 10 becomes 0 and -1 becomes 9.
		if(number>9)
		{
			number=0;
		}
		if(number<0)
		{
			number=9;
		}

		float x=mJoystick.JoystickAxis.x;
		float y=mJoystick.JoystickAxis.y;
		// Re-arms switching only when the joystick is centred, so one swipe changes one tank.
		if(x==0){
			switchTank=true;
		}

		if(Input.GetMouseButtonUp(0)&&switchTank){
			if(x>0){
				number++;
				changetank();
			}else if(x<0){
				number--;
				changetank();
			}
		}
	}

	public void load(){
		audio.Play();
			Application.LoadLevel("level1");
	}
	
	public void changetank()
	{
		if(number>9)
		{
			number=0;
		}
		if(number<0)
		{
			number=9;
		}
		// Replaces the tank only when the index changed, then clears switchTank so the grid hides
		// until re-armed.
		if(curentNumber != number)
		{
			if(tank)
			{		
			GameObject.Find("PS").GetComponent<ParticleSystem>().enableEmission=true;
			}

			Destroy(tank.gameObject);
			curentNumber = number;
			tank = Instantiate(Tanks[number], PivotPoint.position, PivotPoint.rotation) as TankController;
			tank.transform.name = tanksName[number];
			switchTank=false;
		}
	}
	
	void OnGUI () 
	{	
		if(skin)
		{
			GUI.skin=skin;
		}
		if(switchTank)
		{
			// Returns the clicked index, or the current one if nothing was clicked; each name gets
			// a row 50 pixels high.
			number = GUI.SelectionGrid(new Rect(Screen.width-150, 25, 150, 50*count), number, tanksName, 1);

			if(curentNumber != number)
			{
				if(tank)
				{
					Destroy(tank.gameObject);
				}
				
				curentNumber = number;
				tank = Instantiate(Tanks[number], PivotPoint.position, PivotPoint.rotation) as TankController;
				tank.transform.name = tanksName[number];
				switchTank=false;
			}
		}
	}
}
