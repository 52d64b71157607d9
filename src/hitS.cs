/*
 * Effect object placed at the Player's position that draws overlay textures on a 1920×1080 virtual
 * canvas scaled to the screen. Start picks an HP band once, and that band chooses which shine
 * textures are drawn. Their alpha pulses as tsh ramps between zero and one. The object destroys
 * itself three seconds after Start.
 */
using UnityEngine;

public class hitS : MonoBehaviour {

	private const float Width = 1920;
	private const float Height = 1080;
	// Use this for initialization
	float GetHitEffect;
	float targY;
	Vector3 PointPosition;
	float pointtime;
	public bool stillUI=false;
	public Texture[] shine;
	private int sir=0;
	public Texture sb;
	public float tsh=0;
	private bool bols=false;
	public Texture UAinfo;
	
	private float rotAngle=0f;
	private Vector2 pivotPoint=new Vector2 (0,0);
	Vector2 randpos;
	/// <summary>
	/// HP band: 0 below 99, 1 from 99 to below 398, 2 otherwise; HP 250 gives 1.
	/// </summary>
	int lfs;
	int ri;
	void Start () {
		if (GameObject.FindWithTag ("Player").GetComponent <DamageManager> ().HP < 99) {
			lfs=0;
				}else if(GameObject.FindWithTag ("Player").GetComponent <DamageManager> ().HP < 399){
			lfs=1;
			}else {
			lfs=2;
						}
		// ri and sir each fall in 0 to 5 because integer Random.Range excludes the maximum, so
		// shine needs at least six entries.
		ri=Random.Range (0,6);
		transform.position=GameObject.FindWithTag ("Player").transform.position;
		sir = Random.Range (0,6);
		PointPosition=transform.position;
		targY=Screen.height/2;
				pointtime=Time.time;
		randpos=new Vector2(Random.RandomRange(-222,222),Random.RandomRange(-222,222));
	}
	
	// Update is called once per frame
	void Update () {

		// tsh climbs at 3.3 per second until it reaches 1 (about 0.3 s), then falls at 2.7 per
		// second to 0, and repeats; the GUI alpha is 1 minus tsh.
		if (bols==false) {
						if (tsh<1f) {
								tsh+=Time.deltaTime*3.3f;
						} else {
				bols=true;
				}
				} else {
			if(tsh>0){
				tsh-=Time.deltaTime*2.7f;
			}else{
				bols=false;
			}
				}


		if (stillUI==false) {
			targY-=Time.deltaTime*200;
		}
		if(Time.time>pointtime+3f){
			Destroy (gameObject);
		}
		rotAngle-=Time.deltaTime*500;
	}
	void OnGUI(){
		float RatioX = Screen.width / Width;
		float RatioY = Screen.height / Height;

		// Scales the 1920×1080 layout to the real screen; a 1280×720 screen gives 0.667 on both
		// axes.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(RatioX, RatioY, 1));
		Vector3 p=Camera.main.WorldToScreenPoint (PointPosition);
		GUI.DrawTexture (new Rect (800f,170f, 333, 77),sb);
		GUI.color = new Color(1,1,1,1-tsh); 
		// Band 0 draws all six textures stacked, band 1 draws two random ones, band 2 draws one.
		if (shine [sir]) {
						switch (lfs) {
						case(0):
				for(int i=0;i<6;i++){
				print("<99");
						GUI.DrawTexture (new Rect (800f,170f, 333, 77),shine[i]);
					}
								break;
						case(1):
				print(">99 <399");
			GUI.DrawTexture (new Rect (800f,170f, 333, 77),shine[sir]);
			GUI.DrawTexture (new Rect (800f,170f, 333, 77),shine[ri]);
								break;
						case(2):
				print(">399  ");
				GUI.DrawTexture (new Rect (800f,170f, 333, 77),shine[sir]);
								break;
				
						}
				}
		if (UAinfo) {	
			GUI.DrawTexture (new Rect (Width/2-UAinfo.width,222,UAinfo.width*2,UAinfo.height*2), UAinfo);
		}
		pivotPoint=new Vector2 (Screen.width / 2, Screen.height / 2);
	}
}
