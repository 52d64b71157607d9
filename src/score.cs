/*
 * Shows a two-column tally screen. Start loads twelve counters from PlayerPrefs, and OnGUI draws
 * the background textures and then reveals the counters in timed rows counted from Start. The e
 * counters sit in the left column and the w counters in the right. Each number is drawn twice, a
 * myStyleb copy shifted by ofns and then the myStyle copy on top.
 */
using UnityEngine;

public class score : MonoBehaviour
{
	private const float Width = 1920.0f;
	private const float Height = 1080.0f;
	private int lev;
	public GUIStyle myStyle;
	public GUIStyle myStyleb;
	public int wn;
	public int en;
	public int wac;
	public int eac;
	public int wbs;
	public int ebs;
	public int wsub;
	public int esub;
	public int wcru;
	public int ecru;
	public int eacc;
	public int wacc;
	public GameObject buybut;
	public GameObject backbut;
	public GameObject gobut;
	public GameObject restbut;
	public GameObject bacliftbut;
	public GameObject wad;
	public GameObject addboom;
	public Texture2D wst;
	public Texture2D est;
	public Texture2D lued;
	/// <summary>
	/// Time when Start ran; every reveal delay is measured from it.
	/// </summary>
	public float to;
	/// <summary>
	/// Shift, in reference units, of the myStyleb copy drawn behind each number.
	/// </summary>
	public float ofns = 3.0f;
	public AudioSource bys;
	private void Start ()
	{
		to = Time.time;
		// A missing key is created as 0 and the field keeps its default or inspector value; an
		// existing key overwrites the field. The same pattern repeats for all twelve counters.
		if (!PlayerPrefs.HasKey("wn"))
		{
			PlayerPrefs.SetInt("wn", 0);
		}
		else
		{
			wn = PlayerPrefs.GetInt("wn");
		}
		if (!PlayerPrefs.HasKey("en"))
		{
			PlayerPrefs.SetInt("en", 0);
		}
		else
		{
			en = PlayerPrefs.GetInt("en");
		}
		if (!PlayerPrefs.HasKey("wac"))
		{
			PlayerPrefs.SetInt("wac", 0);
		}
		else
		{
			wac = PlayerPrefs.GetInt("wac");
		}
		if (!PlayerPrefs.HasKey("eac"))
		{
			PlayerPrefs.SetInt("eac", 0);
		}
		else
		{
			eac = PlayerPrefs.GetInt("eac");
		}
		if (!PlayerPrefs.HasKey("wbs"))
		{
			PlayerPrefs.SetInt("wbs", 0);
		}
		else
		{
			wbs = PlayerPrefs.GetInt("wbs");
		}
		if (!PlayerPrefs.HasKey("ebs"))
		{
			PlayerPrefs.SetInt("ebs", 0);
		}
		else
		{
			ebs = PlayerPrefs.GetInt("ebs");
		}
		if (!PlayerPrefs.HasKey("wsub"))
		{
			PlayerPrefs.SetInt("wsub", 0);
		}
		else
		{
			wsub = PlayerPrefs.GetInt("wsub");
		}
		if (!PlayerPrefs.HasKey("esub"))
		{
			PlayerPrefs.SetInt("esub", 0);
		}
		else
		{
			esub = PlayerPrefs.GetInt("esub");
		}
		if (!PlayerPrefs.HasKey("wcru"))
		{
			PlayerPrefs.SetInt("wcru", 0);
		}
		else
		{
			wcru = PlayerPrefs.GetInt("wcru");
		}
		if (!PlayerPrefs.HasKey("ecru"))
		{
			PlayerPrefs.SetInt("ecru", 0);
		}
		else
		{
			ecru = PlayerPrefs.GetInt("ecru");
		}
		if (!PlayerPrefs.HasKey("wacc"))
		{
			PlayerPrefs.SetInt("wacc", 0);
		}
		else
		{
			wacc = PlayerPrefs.GetInt("wacc");
		}
		if (!PlayerPrefs.HasKey("eacc"))
		{
			PlayerPrefs.SetInt("eacc", 0);
		}
		else
		{
			eacc = PlayerPrefs.GetInt("eacc");
		}
	}
	private void Update ()
	{
	}
 	public void OnGUI()
	{
		// Scales the fixed 1920x1080 layout to the real screen; on 3840x2160 both factors are 2.
		float rx = Screen.width / Width;
		float ry = Screen.height / Height;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1));
		// The left panel covers x 1–421 and the right panel x 1500–1920, each at full height.
		GUI.DrawTexture(new Rect(1, 1, 420, Height),est);
		GUI.DrawTexture(new Rect(1500, 1, 420, Height),wst);
		GUI.DrawTexture(new Rect(1260, 182, 256.0f, 128.0f),lued);
		GUI.DrawTexture(new Rect(442, 182, 256.0f, 128.0f),lued);
		// These checks run on every GUI event, so once a threshold passes its row stays drawn.
		// Rows appear at 2, 2.5, 3, 3.5 and 4 seconds after Start.
		if (Time.time > to + 2f)
		{
			// Shadow pass: with ofns 3 this copy sits at (558, 332), and the myStyle copy drawn
			// after it at (561, 335) covers it.
			GUI.Label(new Rect(561.0f - ofns, 335.0f - ofns, 111.0f, 30.0f), string.Empty + en, myStyleb);
			GUI.Label(new Rect(1361.0f - ofns, 335.0f - ofns, 111.0f, 30.0f), string.Empty + wn, myStyleb);
			GUI.Label(new Rect(561.0f, 335.0f, 111.0f, 30.0f), string.Empty + en, myStyle);
			GUI.Label(new Rect(1361.0f, 335.0f, 111.0f, 30.0f), string.Empty + wn, myStyle);
		}
		if (Time.time > to + 2f)
		{
			sac();
		}
		if (Time.time > to + 2.5f)
		{
			sacc();
		}
		if (Time.time > to + 3f)
		{
			sbs();
		}
		if (Time.time > to + 3.5f)
		{
			ssb();
		}
		if (Time.time > to + 4f)
		{
			scr();
		}
	}
	/// <summary>
	/// Row at y 85: eac at x 223 on the left and wac at x 1677 on the right, each with its shadow
	/// copy first.
	/// </summary>
	private void sac()
	{
		GUI.Label(new Rect(223.0f - ofns, 85.0f - ofns, 111.0f, 30.0f), string.Empty + eac, myStyleb);
		GUI.Label(new Rect(223.0f, 85.0f, 111.0f, 30.0f), string.Empty + eac, myStyle);
		GUI.Label(new Rect(1677.0f - ofns, 85.0f - ofns, 111.0f, 30.0f), string.Empty + wac, myStyleb);
		GUI.Label(new Rect(1677.0f, 85.0f, 111.0f, 30.0f), string.Empty + wac, myStyle);
	}
	/// <summary>
	/// Row at y 333: eacc at x 88 and wacc at x 1800.
	/// </summary>
	private void sacc()
	{
		GUI.Label(new Rect(88.0f - ofns, 333.0f - ofns, 111.0f, 30.0f), string.Empty + eacc, myStyleb);
		GUI.Label(new Rect(88.0f, 333.0f, 111.0f, 30.0f), string.Empty + eacc, myStyle);
		GUI.Label(new Rect(1800.0f - ofns, 333.0f - ofns, 111.0f, 30.0f), string.Empty + wacc, myStyleb);
		GUI.Label(new Rect(1800.0f, 333.0f, 111.0f, 30.0f), string.Empty + wacc, myStyle);
	}
	/// <summary>
	/// Row at y 478: ebs at x 221 and wbs at x 1650.
	/// </summary>
	private void sbs()
	{
		GUI.Label(new Rect(221.0f - ofns, 478.0f - ofns, 111.0f, 30.0f), string.Empty + ebs, myStyleb);
		GUI.Label(new Rect(221.0f, 478.0f, 111.0f, 30.0f), string.Empty + ebs, myStyle);
		GUI.Label(new Rect(1650.0f - ofns, 478.0f - ofns, 111.0f, 30.0f), string.Empty + wbs, myStyleb);
		GUI.Label(new Rect(1650.0f, 478.0f, 111.0f, 30.0f), string.Empty + wbs, myStyle);
	}
	/// <summary>
	/// Row at y 600: esub at x 88 and wsub at x 1785.
	/// </summary>
	private void ssb()
	{
		GUI.Label(new Rect(88.0f - ofns, 600.0f - ofns, 111.0f, 30.0f), string.Empty + esub, myStyleb);
		GUI.Label(new Rect(88.0f, 600.0f, 111.0f, 30.0f), string.Empty + esub, myStyle);
		GUI.Label(new Rect(1785.0f - ofns, 600.0f - ofns, 111.0f, 30.0f), string.Empty + wsub, myStyleb);
		GUI.Label(new Rect(1785.0f, 600.0f, 111.0f, 30.0f), string.Empty + wsub, myStyle);
	}
	/// <summary>
	/// Last row, at y 783: ecru at x 133 and wcru at x 1720, shown from four seconds on.
	/// </summary>
	private void scr()
	{
		GUI.Label(new Rect(133.0f - ofns, 783.0f - ofns, 111.0f, 30.0f), string.Empty + ecru, myStyleb);
		GUI.Label(new Rect(133.0f, 783.0f, 111.0f, 30.0f), string.Empty + ecru, myStyle);
		GUI.Label(new Rect(1720.0f - ofns, 783.0f - ofns, 111.0f, 30.0f), string.Empty + wcru, myStyleb);
		GUI.Label(new Rect(1720.0f, 783.0f, 111.0f, 30.0f), string.Empty + wcru, myStyle);
	}
}
