using System;
using UnityEngine;

//GUI OBJECT CONTROLS

//Requirements
//1) This script gets the screen area of the object control buttons for touch control

[Serializable]
public class AndroidGUI_ObjectControlsScript : MonoBehaviour {

	//Rect for Object Controls Area
	private Rect ObjectControlsAreaRect;

	//---Method Definitions---
	public virtual void Awake ()
	{
		// Fixed pixel area at the left edge, 50 wide, from y 210 to 475. It does not scale with
		// the screen or the orientation.
		ObjectControlsAreaRect = new Rect(5, 210, 50, 265);
	}

	public virtual Rect GetObjectControlsAreaRect ()
	{
		return ObjectControlsAreaRect;
	}

	public virtual void Main ()
	{
	}
}
