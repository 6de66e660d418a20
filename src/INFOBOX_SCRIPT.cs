/*
 * Shows two timed hint labels centered near the top of the screen. Start is a coroutine that shows
 * the gesture hint for seconds_start_info_active seconds. QuizControlsDisabledMessage does the
 * same for the quiz notice, but only once another script starts it as a coroutine.
 */
using UnityEngine;

using System.Collections;

public class INFOBOX_SCRIPT : MonoBehaviour
{

	private GUIStyles iGUIStyles;
	
	//info 1
	public bool show_start_info;
	public int seconds_start_info_active;
	
	//info 2
	public bool show_quiz_controls_disabled_info;
	public int seconds_quiz_controls_disabled_info;
	
	// Use this for initialization
	public virtual void Awake ()
	{
		iGUIStyles=GameObject.Find("GUIStyles").GetComponent<GUIStyles>();
		
		// These assignments replace any inspector values for the two durations, giving 10 and 5
		// seconds.
		seconds_start_info_active=10;
		seconds_quiz_controls_disabled_info=5;
	}
	
	// Use this for initialization
	public virtual IEnumerator  Start (){
		
		show_start_info=true;
		yield return new WaitForSeconds(seconds_start_info_active);
		show_start_info=false;
	}
	
	public virtual void  OnGUI ()
	{
		if(show_start_info==true)
			GUI.Label(new Rect((Screen.width/2)-(270/2), 55, 270, 65), "SELECTION - TAP ON OBJECT\nPAN - TWO FINGER DRAG\nZOOM - PINCH TO ZOOM", iGUIStyles.ANDROID_OBJECT_DATA_LABEL);
		
		if(show_quiz_controls_disabled_info==true)
			GUI.Label(new Rect((Screen.width/2)-(270/2), 10, 270, 45), "PAN AND SELECTION\nDISABLED IN QUIZ", iGUIStyles.ANDROID_OBJECT_DATA_LABEL);
	}
	
	
	public virtual IEnumerator  QuizControlsDisabledMessage (){
		
		show_quiz_controls_disabled_info=true;
		yield return new WaitForSeconds(seconds_quiz_controls_disabled_info);
		show_quiz_controls_disabled_info=false;
	}
}
