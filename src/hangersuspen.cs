using UnityEngine;

/// <summary>
/// This script uses the line renderer of Unity to draw a line between 2 different objects
/// You can also set the start and end width of the line and set the material.
/// </summary>
[System.Serializable]
public class hangersuspen : MonoBehaviour {

//these are the same variables from Unitys Line Renderer
public float startWidth = 1.0F;
public float endWidth = 1.0F;
public Material aMaterial;

//the gameobject of the cube to connect the line between
public GameObject cubeBottom;
public GameObject cubeMiddle;
GameObject cubeTop;

LineRenderer line;
//the line object that has the Line Renderer
public GameObject lineObject;
public float gsk;


public virtual void  Start (){
	//create the line object and fit it out with a Line Renderer
	lineObject = new GameObject("Line");
	// A scene object named "alllines" must exist at Start, or Find returns null and reading its
	// transform throws.
	lineObject.transform.parent = GameObject.Find("alllines").transform;
	line = (LineRenderer)lineObject.AddComponent(typeof(LineRenderer));
	line.SetWidth(startWidth,endWidth);
	// Two vertices, matching indices 0 and 1 set in Update.
	line.SetVertexCount(2);
	line.material = aMaterial;
}

public virtual void  Update (){
	
	//set the position of the 2 points in the line = the position of the 2 objects
	line.SetPosition(0, cubeBottom.transform.position);
	line.SetPosition(1, cubeMiddle.transform.position);
	
}

public virtual void  Main (){}
}
