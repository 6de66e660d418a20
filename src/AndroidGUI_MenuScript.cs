/*
 * Runs a menu of on-screen GUITexture buttons that switches the app between six numbered screens.
 * Awake looks up the scene objects it works with by name or tag, and Start places the buttons in
 * pixels according to orientation and edition. Each LateUpdate turns key presses and single-touch
 * taps into a requested state in newAppState. When that request differs from currentAppState,
 * LateUpdate applies it and calls one screen method, which swaps button textures, turns the quiz
 * on or off and shows or hides the back and reset controls. Other scripts can request a state
 * through SetNewAppState or ResetState, and the change takes effect in the next LateUpdate.
 */
using System;
using UnityEngine;

[Serializable]
public class AndroidGUI_MenuScript : MonoBehaviour {
	/// <summary>
	/// SYSTEMS matches code 3, which LateUpdate sends to DisplaySystems.
	/// </summary>
	public static class states { public const int SYSTEMS = 3; }
	
	//---Member Declarations---
	int currentAppState;
	/// <summary>
	/// newAppState is the requested screen and currentAppState is the last one applied; they differ
	/// only until the next LateUpdate.
	/// </summary>
	int newAppState;
	
	/// <summary>
	/// These are positioned in Start and hit-tested in LateUpdate.
	/// </summary>
	public GUITexture HierarchyButton;
	public GUITexture SystemsButton;
	public GUITexture HelpButton;
	public GUITexture BackButton;
	public GUITexture DataButton;
	public GUITexture QuizButton;
	
	/// <summary>
	/// Each button has a normal and a pressed texture; the screen methods show the pressed one only
	/// on the active button.
	/// </summary>
	public Texture2D tHierarchyButton;
	public Texture2D tHierarchyButtonPressed;
	public Texture2D tSystemsButton;
	public Texture2D tSystemsButtonPressed;
	public Texture2D tHelpButton;
	public Texture2D tHelpButtonPressed;
	public Texture2D tDataButton;
	public Texture2D tDataButtonPressed;
	public Texture2D tQuizButton;
	public Texture2D tQuizButtonPressed;
	
	/// <summary>
	/// These are filled in Awake from scene lookups, so Start and later calls depend on Awake
	/// having run first, which Unity does before Start.
	/// </summary>
	private TrackingControl iTrackingControl;
	private sceneControl iSceneControl;
	private AndroidGUI_HierarchyScript iHierarchy;
	private AndroidGUI_SystemsScript iSystems;
	private AndroidGUI_DataScript iData;
	private AndroidGUI_QuizScript iQuiz;
	private AndroidGUIObjectNameDisplayScript iObjectDisplayName;
	private TOOLS_CONTROLS_SCRIPT TOOLS_CONTROLS;
	
	//GUI CCamera Controls
	private GameObject iGUICameraControls;
	private GameObject iGUIObjectControls;
	private AndroidGUIResetButtonScript ResetButton;

	//Menu Rects
	Rect MenuAreaRect;
	
	//---Method Definitions---
	public virtual void Awake ()
	{
		//Get control object references
		TOOLS_CONTROLS	= GameObject.Find("_CONTROLS").GetComponent<TOOLS_CONTROLS_SCRIPT>();
		// GameObject.Find returns null when no active object has that name, so the GetComponent
		// call on that result would throw here and stop Awake.
		iTrackingControl 		= GameObject.Find("TrackingControl").GetComponent<TrackingControl>();
		iSceneControl	 		= GameObject.FindWithTag("sceneControl").GetComponent<sceneControl>();
		iHierarchy				= GameObject.Find("AndroidGUI_Hierarchy").GetComponent<AndroidGUI_HierarchyScript>();
		iSystems				= GameObject.Find("AndroidGUI_Systems").GetComponent<AndroidGUI_SystemsScript>();
		iData					= GameObject.Find("AndroidGUI_Data").GetComponent<AndroidGUI_DataScript>();
		iQuiz					= GameObject.Find("AndroidGUI_Quiz").GetComponent<AndroidGUI_QuizScript>();
		// These two keep the GameObjects themselves, not a component.
		iGUICameraControls		= GameObject.Find("AndroidGUI_CameraControls");
		iGUIObjectControls		= GameObject.Find("AndroidGUI_ObjectControls");
		iObjectDisplayName		= GameObject.Find("GUIAndroid_ObjectNameDisplay").GetComponent<AndroidGUIObjectNameDisplayScript>();
		
		//DEFINE - MENU AREA REGIONS FOR TOUCH
		//PORTRAIT MODE
		if(iSceneControl.inPortrait == true) 
		{
			//Menu Area Rect - Anchoring By Upper Left Corner
			MenuAreaRect = new Rect(5, Screen.height-60, 330, 55);			
		}
		//LANDSCAPE MODE
		if(iSceneControl.inPortrait == false)
		{	
			//Menu Area Rect - Anchoring By Upper Left Corner
			MenuAreaRect = new Rect(5, Screen.height - 60, 330, 55);
		}
	}
	
	public virtual void Start ()
	{
		//-------------IF BASIC EDITION WITHOUT DATABASE---------------
		//MENU BUTTON GUI OBJECTS
		//SYSTEMS
		SystemsButton.transform.position = new Vector3();
		// With zero position and scale, the button is drawn only from pixelInset, in screen pixels
		// measured from the bottom-left corner.
		SystemsButton.transform.localScale = new Vector3();
		//PORTRAIT MODE
		if(iSceneControl.inPortrait == true) 
		{
			// In portrait the buttons stack down the right edge 55 px apart, so 60 px buttons
			// overlap by 5 px. On an 800 px tall screen: Systems at y 735, Hierarchy 680, Data
			// 625, Quiz 570, Help 515.
			SystemsButton.pixelInset = new Rect(Screen.width-60, Screen.height-65, 60, 60);
		}
		//LANDSCAPE MODE
		if(iSceneControl.inPortrait == false)
		{	
			// In landscape the buttons run along the bottom edge at x 0, 55, 110, 165, 220.
			SystemsButton.pixelInset = new Rect(0, 0, 60, 60);
		}
		
		
		//HIERARCHY
		HierarchyButton.transform.position = new Vector3();
		HierarchyButton.transform.localScale = new Vector3();
		//PORTRAIT MODE
		if(iSceneControl.inPortrait == true) 
		{
			HierarchyButton.pixelInset = new Rect(Screen.width-60, Screen.height-120, 60, 60);
		}
		//LANDSCAPE MODE
		if(iSceneControl.inPortrait == false)
		{	
			HierarchyButton.pixelInset = new Rect(55, 0, 60, 60);
		}
		
		//-------------IF FULL EDITION WITH AUGMETADATA---------------
		if(iData.includeInBuild)
		{
			//DATA
			DataButton.transform.position = new Vector3();
			// Data, Help, Quiz and Back are placed here only when the data script reports
			// includeInBuild. Otherwise the else branch places only Help and Back, and Data and
			// Quiz are not positioned by this method.
			DataButton.transform.localScale = new Vector3();
			//PORTRAIT MODE
			if(iSceneControl.inPortrait == true) 
			{
				DataButton.pixelInset = new Rect(Screen.width-60, Screen.height-175, 60, 60);
			}
			//LANDSCAPE MODE
			if(iSceneControl.inPortrait == false)
			{	
				DataButton.pixelInset = new Rect(110, 0, 60, 60);
			}
			
			//HELP
			HelpButton.transform.position = new Vector3();
			HelpButton.transform.localScale = new Vector3();
			//PORTRAIT MODE
			if(iSceneControl.inPortrait == true) 
			{
				HelpButton.pixelInset = new Rect(Screen.width-60, Screen.height-285, 60, 60);
			}
			//LANDSCAPE MODE
			if(iSceneControl.inPortrait == false)
			{	
				HelpButton.pixelInset = new Rect(220, 0, 60, 60);
			}
			
			//Check If Advertising Version of App
			if(iSceneControl.adsEdition == true)
			{
				//QUIZ
	    		QuizButton.transform.position = new Vector3();
	    		// The ads-edition and standard branches below produce the same Quiz and Back
	    		// rects.
	    		QuizButton.transform.localScale = new Vector3();
				//PORTRAIT MODE
				if(iSceneControl.inPortrait == true) 
				{
		    		QuizButton.pixelInset = new Rect(Screen.width-60, Screen.height-230, 60, 60);
		    		
		    		BackButton.transform.position = new Vector3();
		    		BackButton.transform.localScale = new Vector3();
		    		// In portrait, Back sits immediately left of Systems in the top-right corner.
		    		BackButton.pixelInset = new Rect(Screen.width-120, Screen.height-65, 60, 60);
	    		}
		    	//LANDSCAPE MODE
				else
				{
					QuizButton.transform.position = new Vector3();
		    		QuizButton.transform.localScale = new Vector3();
		    		QuizButton.pixelInset = new Rect(165, 0, 60, 60);
		    		
		    		BackButton.transform.position = new Vector3();
		    		BackButton.transform.localScale = new Vector3();
		    		// In landscape, Back sits directly above Help, which is at (220, 0).
		    		BackButton.pixelInset = new Rect(220, 60, 60, 60);
	    		}	
	    	}	
			//OR STANDARD VERSION OF APP
    		else
    		{
    			//QUIZ
	    		QuizButton.transform.position = new Vector3();
	    		QuizButton.transform.localScale = new Vector3();
				//PORTRAIT MODE
				if(iSceneControl.inPortrait == true) 
				{
		    		QuizButton.pixelInset = new Rect(Screen.width-60, Screen.height-230, 60, 60);
		    	}
		    	//LANDSCAPE MODE
				else
				{
					QuizButton.pixelInset = new Rect(165, 0, 60, 60);
				}	
	    		
	    		BackButton.transform.position = new Vector3();
				BackButton.transform.localScale = new Vector3();
				//PORTRAIT MODE
				if(iSceneControl.inPortrait == true) 
				{
					BackButton.pixelInset = new Rect(Screen.width-120, Screen.height-65, 60, 60);
				}
	    		//LANDSCAPE MODE
	    		else
	    		{
					BackButton.pixelInset = new Rect(220, 60, 60, 60);
				}
    		}
		}
		
		//If NO AUGMetaData Connection and No Quiz Content - Basic Edition
		else
		{
			//HELP
			HelpButton.transform.position = new Vector3();
			HelpButton.transform.localScale = new Vector3();
			// In the basic edition Help takes the x = 110 slot and ignores orientation.
			HelpButton.pixelInset = new Rect(110, 0, 60, 60);
			
			
			BackButton.transform.position = new Vector3();
			BackButton.transform.localScale = new Vector3();
			// This Back button is 44 px, smaller than the 60 px buttons, and its rect is fixed for
			// both orientations.
			BackButton.pixelInset = new Rect(90, 40, 44, 44);
		}
		
		//-------------CHECK APP STATE AND SET TO SHOW HIERARCHY ON START---------------
		//Current Start of App
		currentAppState = 0;
		//Transistion to Hierarchy
		newAppState = 1;
	}
	
	/// <summary>
	/// Start leaves currentAppState at 0 and requests 1, so the first LateUpdate always calls
	/// GoToMainScreen.
	/// </summary>
	public virtual void LateUpdate ()
	{
		//KEYBOARD
		if(Input.GetKeyDown(KeyCode.Q))
		{
			// Q requests Systems, W Hierarchy, E the main screen and R Help.
			newAppState = 3;
		}
		if(Input.GetKeyDown(KeyCode.W))
		{
			newAppState = 2;
		}
		if(Input.GetKeyDown(KeyCode.E))
		{
			newAppState = 1;
		}
		if(Input.GetKeyDown(KeyCode.R))
		{
			newAppState = 4;
		}
		
		//MOBILE
		if(Input.touchCount == 1)
		{
			// Taps are read only when exactly one finger is down, and only on the frame that
			// finger touches.
			Touch theTouch = Input.touches[0];
			
			// The checks are separate ifs, so a tap landing on overlapping buttons takes the last
			// match in this order, with Quiz winning over Data, Help, Back, Systems and Hierarchy.
			if (theTouch.phase == TouchPhase.Began && HierarchyButton.HitTest(theTouch.position)){
			    newAppState = 2;
			}
			if (theTouch.phase == TouchPhase.Began && SystemsButton.HitTest(theTouch.position)){
			    newAppState = 3;
			}
			if (theTouch.phase == TouchPhase.Began && BackButton.HitTest(theTouch.position)){
			    newAppState = 1;
			}
			if (theTouch.phase == TouchPhase.Began && HelpButton.HitTest(theTouch.position)){
			    newAppState = 4;
			}
			if (theTouch.phase == TouchPhase.Began && DataButton.HitTest(theTouch.position)){
			    newAppState = 5;
			}
			if (theTouch.phase == TouchPhase.Began && QuizButton.HitTest(theTouch.position)){
			    newAppState = 6;
			}	
		}
		
		//DEFINE APP STATE
		if(currentAppState != newAppState)
		{
			// Because only a change triggers a call, tapping the already active button does
			// nothing, and Quiz is not reset again. A value outside 1–6 is stored but calls no
			// method.
			currentAppState = newAppState;
			if(currentAppState == 1)
			{
				GoToMainScreen();
			}
			else if(currentAppState == 2)
			{
				DisplayHierarchy();
			}
			else if(currentAppState == 3)
			{
				DisplaySystems();
			}
			else if(currentAppState == 4)
			{
				DisplayHelp();
			}
			else if(currentAppState == 5)
			{
				DisplayData();
			}
			else if(currentAppState == 6)
			{
				StartQuiz();
			}
		}
	}
	
	public virtual void DisplayHierarchy ()
	{
		//Change State Button Texture
		HierarchyButton.texture = tHierarchyButtonPressed;
    	SystemsButton.texture = tSystemsButton;
    	DataButton.texture = tDataButton;
    	HelpButton.texture = tHelpButton;
    	QuizButton.texture = tQuizButton;
    	
    	// Every screen except the quiz switches the quiz off.
    	iQuiz.SetCurrentQuizState(QuizState.OFF);
    	
    	//DISPLAY BACK BUTTON
		BackButton.enabled = true;
		
		//TURN ON RESET BUTTONS
		ResetButtons();
	}
	
	public virtual void DisplaySystems ()
	{
		//Change State Button Texture
    	SystemsButton.texture = tSystemsButtonPressed;
    	HierarchyButton.texture = tHierarchyButton;
    	DataButton.texture = tDataButton;
    	HelpButton.texture = tHelpButton;
		QuizButton.texture = tQuizButton;
		
		iQuiz.SetCurrentQuizState(QuizState.OFF);
		
		//DISPLAY BACK BUTTON
		BackButton.enabled = true;	
		
		//TURN ON RESET BUTTONS
		ResetButtons();
	}
	
	public virtual void DisplayData ()
	{
		//Change State Button Texture
    	SystemsButton.texture = tSystemsButton;
    	HierarchyButton.texture = tHierarchyButton;
    	HelpButton.texture = tHelpButton;
		DataButton.texture = tDataButtonPressed;
		QuizButton.texture = tQuizButton;
		
		iQuiz.SetCurrentQuizState(QuizState.OFF);
		
		//DISPLAY BACK BUTTON
		BackButton.enabled = true;	
		
		//TURN ON RESET BUTTONS
		ResetButtons();
	}
	
	public virtual void DisplayHelp ()
	{
		//Change State Button Texture
    	SystemsButton.texture = tSystemsButton;
    	HierarchyButton.texture = tHierarchyButton;
    	DataButton.texture = tDataButton;
		HelpButton.texture = tHelpButtonPressed;
		QuizButton.texture = tQuizButton;
		
		iQuiz.SetCurrentQuizState(QuizState.OFF);
		
		//DISPLAY BACK BUTTON
		BackButton.enabled = true;	
		
		//TURN ON RESET BUTTONS
		ResetButtons();
	}
	
	public virtual void StartQuiz ()
	{
		//Change State Button Texture
    	SystemsButton.texture = tSystemsButton;
    	HierarchyButton.texture = tHierarchyButton;
    	DataButton.texture = tDataButton;
		HelpButton.texture = tHelpButton;
		QuizButton.texture = tQuizButtonPressed;
		
		//DISPLAY BACK BUTTON
		BackButton.enabled = true;	
		
		//TURN OFF RESET BUTTONS
		TOOLS_CONTROLS.ResetButton.SetActive(false);
		// The quiz hides the reset button and object name, and ResetButtons in any other screen
		// method shows them again.
		iObjectDisplayName.show = false;
		
		//START THE QUIZ
		iQuiz.SetCurrentQuizState(QuizState.ON);
		// The quiz is switched on before ResetQuiz runs.
		iQuiz.ResetQuiz();
	}
	
	
	/// <summary>
	/// The main screen is the only state that hides Back and leaves no button pressed.
	/// </summary>
	public virtual void GoToMainScreen ()
	{
		//Change State Button Texture
    	SystemsButton.texture = tSystemsButton;
    	HierarchyButton.texture = tHierarchyButton;
    	DataButton.texture = tDataButton;
		HelpButton.texture = tHelpButton;
		QuizButton.texture = tQuizButton;
		
		iQuiz.SetCurrentQuizState(QuizState.OFF);
		
		//HIDE BACK BUTTON
		BackButton.enabled = false;
		
		//TURN ON RESET BUTTONS
		ResetButtons();
	}

	/// <summary>
	/// This shows the reset button and object name.
	/// </summary>
	public virtual void ResetButtons ()
	{
		//TURN ON RESET BUTTON AND OBJECT NAME
		TOOLS_CONTROLS.ResetButton.SetActive(true);
		iObjectDisplayName.show = true;
	}

	public virtual void SetNewAppState ( appState state )
	{
		// The enum's numeric value is used directly, so it must match the 1–6 codes LateUpdate
		// dispatches on.
		newAppState = (int)state;
	}

	public virtual int GetCurrentAppState ()
	{
		// This returns 0 before the first LateUpdate, and it can lag a request by one frame.
		return currentAppState;
	}

	/// <summary>
	/// This only requests the main screen; GoToMainScreen runs in the next LateUpdate.
	/// </summary>
	public virtual void ResetState ()
	{
		//Transistion to Hierarchy
		newAppState = 1;
	}
	
	/// <summary>
	/// The rect is built once in Awake, so it reflects Screen.height at that time. On an 800 px
	/// screen it spans y 740 to 795.
	/// </summary>
	public virtual Rect GetMenuAreaRect ()
	{
		return MenuAreaRect;
	}
	
	public virtual void Main ()
	{
	}
}
