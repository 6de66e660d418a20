/*
 * Draws the on-screen tool panel: reset and exit buttons, camera rotate buttons, and the region,
 * view-mode and object-state controls for the camera's current target, plus an exit dialog. Awake
 * collects the scene components by tag or name. Start sizes the buttons from the screen and builds
 * their rectangles. OnGUI redraws everything each pass and forwards presses to the scene, camera
 * and menu scripts. Update swaps the mode and state button textures to match the target and view
 * state. ShowAroundTarget runs repeatedly through InvokeRepeating, started from StartRoutine or
 * from LateUpdate when toInvoke is set.
 */
using UnityEngine;

using System;

using Rect = UnityEngine.Rect;
using Screen = UnityEngine.Screen;
using Vector3 = UnityEngine.Vector3;
using Random = UnityEngine.Random;
using WaitForSeconds = UnityEngine.WaitForSeconds;

[Serializable]
public class TOOLS_CONTROLS_SCRIPT : MonoBehaviour
{
	/// <summary>
	/// Scene components fetched once in Awake; Start, Update and every handler read them, so each
	/// lookup must succeed before Start runs.
	/// </summary>
	private MainCamera iCamScript;
	private sceneControl iSceneControl;
	private GUIStyles iGUIStyles;
	private AndroidGUI_MenuScript iMenu;
	private TrackingControl TrackingControl;
	private CCameraRotate CameraRotate;
	
	/// <summary>
	/// Layout values; Start overwrites all six, so values set in the inspector are replaced.
	/// </summary>
	public int _BUTTON_WIDTH;
	public int _BUTTON_HEIGHT;
	public int _PADDING;
	public int _PADDING_GROUPS;
	public int _COLUMNS;
	public int _ROWS;
	
	bool disableSelection = false;
	
	private bool keepClosingApp = false;
	
	/// <summary>
	/// Bounds of the whole panel, built in Start and returned by GetRect.
	/// </summary>
	private Rect _RECT;
	/// <summary>
	/// Height of the exit dialog: 205 in the ads edition, which shows four buttons, otherwise 155.
	/// </summary>
	private int _HEIGHT;
	
	public CButton ResetButton; public Texture2D tResetBtn_ON, tResetBtn_OFF;
	
	public CButton ExitButton; public Texture2D tExitBtn_ON, tExitBtn_OFF;
	
	public CButton IncreaseRegionButton; public Texture2D tIncreaseRegionButton_ON, tIncreaseRegionButton_OFF;
	
	public CButton DecreaseRegionButton; public Texture2D tDecreaseRegionButton_ON, tDecreaseRegionButton_OFF;
	
	public CButton RegionBar; public Texture2D tRegionBar_ON, tRegionBar_OFF;
	
	/// <summary>
	/// Only its rectangle is used, as the background box behind the region controls; the textures
	/// passed to it are not drawn here.
	/// </summary>
	public CButton RegionBox;
	
	public CButton ObjectModeButton; public Texture2D tObjectModeButton_ON, tObjectModeButton_OFF;
	
	/// <summary>
	/// Texture last picked by CheckObjectStateMode; it keeps its old value when the view state is
	/// neither isolated nor default.
	/// </summary>
	public Texture2D tObjectMode;
	
	
	public Texture2D tViewNormal, tViewIsolated;
	
	public CButton ObjectStateButton; public Texture2D tObjectStateButton_ON, tObjectStateButton_OFF;
	
	public Texture2D tObjectState;
	
	/// <summary>
	/// Candidates for the state button: transparent when the target's renderer is enabled with
	/// alpha below 1, solid when enabled and opaque, hidden otherwise.
	/// </summary>
	public Texture2D tObjectTransparent, tObjectHidden, tObjectSolid;
	
	public CButton RotateLeftButton; public Texture2D tRotateLeft_ON, tRotateLeft_OFF;
	
	public CButton RotateRightButton; public Texture2D tRotateRight_ON, tRotateRight_OFF;
	
	public CButton ZoomInButton; public Texture2D tZoomInButton_ON, tZoomInButton_OFF;
	
	public CButton ZoomOutButton; public Texture2D tZoomOutButton_ON, tZoomOutButton_OFF;
	
	public CButton PanUpButton; public Texture2D tPanUp_ON, tPanUp_OFF;
	
	public CButton PanDownButton; public Texture2D tPanDown_ON, tPanDown_OFF;
	
	public Transform Mover;
	public float panSpeed = 1.0f;
	public float panDownLimit = -1.9f;
	
	/// <summary>
	/// Of these flags only PAN_DOWN_INIT is read in this class, by StartRoutine.
	/// </summary>
	public bool PAN_UP_INIT, PAN_UP_FINISH, PAN_DOWN_INIT, PAN_DOWN_FINISH; 
	
	/// <summary>
	/// One-shot request: LateUpdate starts the repeating ShowAroundTarget call and then clears it.
	/// </summary>
	public bool toInvoke;
	public bool cleanUp;
	
	/// <summary>
	/// While true, DisplayAppControls draws the exit dialog on every OnGUI pass; the dialog's rate
	/// and cancel buttons clear it.
	/// </summary>
	private bool exitDialog = false;

	
	/// <summary>
	/// The camera and scene controller are found by tag, the rest by object name. CameraRotate is
	/// initialised here so it is ready before the first OnGUI.
	/// </summary>
	public virtual void Awake ()
	{
		 iCamScript = GameObject.FindWithTag ("MainCamera").GetComponent<MainCamera>();
		 iSceneControl = GameObject.FindWithTag ("sceneControl").GetComponent<sceneControl>();
		
		iGUIStyles = GameObject.Find ("GUIStyles").GetComponent<GUIStyles>();
		iMenu = GameObject.Find("AndroidGUI_Menu").GetComponent<AndroidGUI_MenuScript>();
		TrackingControl = GameObject.Find("TrackingControl").GetComponent<TrackingControl>();
		CameraRotate = CCameraRotate.GetInstance();
		CameraRotate.Init();
	}
	
	
	/// <summary>
	/// Screens with at least one side of 1000 pixels or more get 76-pixel buttons; all others get
	/// 60.
	/// </summary>
	public virtual void Start ()
	{
		if(isTablet())
		{
			_BUTTON_WIDTH = 76;
			_BUTTON_HEIGHT = 76;
		}
		else
		{
			_BUTTON_WIDTH = 60;
			_BUTTON_HEIGHT = 60;
		}
		// Both non-ads branches give 155, so only the ads edition changes the dialog height.
		if (iSceneControl.adsEdition)
			_HEIGHT = 205;
		else if(iSceneControl.inAmazon)
			_HEIGHT = 155;
		else
			_HEIGHT = 155;
		_PADDING = 5;
		_PADDING_GROUPS = 15;
		_COLUMNS = 6;
		_ROWS = 2;
		exitDialog =false;

		// With 60-pixel buttons: width 3*5 + 2*60 = 135 and height 4*5 + 2*15 + 6*60 = 410.
		_RECT = new Rect(0, 0, 3 * _PADDING + _ROWS * _BUTTON_WIDTH, 4 * _PADDING + 2 * _PADDING_GROUPS + _COLUMNS * _BUTTON_HEIGHT);
		
		// Rows step down in groups. With 60-pixel buttons, reset and exit sit at y 5, the rotate
		// row at 5+15+60 = 80, and the state and mode row at 10+15+120 = 145. The left column is
		// at x 5 and the right at x 70.
		ResetButton = new CButton("Reset", _PADDING, _PADDING, _BUTTON_WIDTH, _BUTTON_HEIGHT, tResetBtn_ON, tResetBtn_OFF, true);
		
		ExitButton = new CButton("Exit", 2 * _PADDING +_BUTTON_WIDTH, _PADDING, _BUTTON_WIDTH, _BUTTON_HEIGHT, tExitBtn_ON, tExitBtn_OFF, true);
		
		RotateLeftButton = new CButton("RotateLeft", _PADDING, _PADDING + _PADDING_GROUPS + _BUTTON_HEIGHT, _BUTTON_WIDTH, _BUTTON_HEIGHT, tRotateLeft_ON, tRotateLeft_OFF, true);
		
		RotateRightButton = new CButton("RotateRight", 2 * _PADDING +_BUTTON_WIDTH, _PADDING + _PADDING_GROUPS + _BUTTON_HEIGHT, _BUTTON_WIDTH, _BUTTON_HEIGHT, tRotateRight_ON, tRotateRight_OFF, true);
		
		ZoomInButton = new CButton("Zoom In", _PADDING,	2 * _PADDING + _PADDING_GROUPS + 2 * _BUTTON_HEIGHT, _BUTTON_WIDTH, _BUTTON_HEIGHT, tZoomInButton_ON, tZoomInButton_OFF, true);
		
		ZoomOutButton = new CButton("Zoom Out", 2 * _PADDING +_BUTTON_WIDTH, 2 * _PADDING + _PADDING_GROUPS + 2 * _BUTTON_HEIGHT, _BUTTON_WIDTH, _BUTTON_HEIGHT, tZoomOutButton_ON, tZoomOutButton_OFF, true);
		
		// Right column of the third row, beside ObjectStateButton on the left.
		ObjectModeButton = new CButton("Object Mode", 2 * _PADDING + _BUTTON_WIDTH, 
			2 * _PADDING + _PADDING_GROUPS + 2 * _BUTTON_HEIGHT, _BUTTON_WIDTH, _BUTTON_HEIGHT, 
			tObjectModeButton_ON, tObjectModeButton_OFF, true);
		
		ObjectStateButton = new CButton("Object State", _PADDING, 2 * _PADDING + _PADDING_GROUPS + 2 * _BUTTON_HEIGHT, _BUTTON_WIDTH, _BUTTON_HEIGHT, tObjectStateButton_ON, tObjectStateButton_OFF, true);
		
		// Thin bar, one eighth of a button tall, at y 10 + 30 + 180 - 2 = 218 for 60-pixel
		// buttons; integer division makes _PADDING/2 equal 2. CalculateRegionBarWidth replaces its
		// width.
		RegionBar = new CButton("Region Bar", 2 * _PADDING, 2 * _PADDING + 2 * _PADDING_GROUPS + 3 * _BUTTON_HEIGHT - (_PADDING/2), _BUTTON_WIDTH*2, _BUTTON_HEIGHT/8, tRegionBar_ON, tRegionBar_OFF, true);
		
		// Starts at x 5 + 60 - 2 = 63, right of DecreaseRegionButton; both are 65 wide at y 15 +
		// 30 + 180 = 225 for 60-pixel buttons.
		IncreaseRegionButton = new CButton("Increase Region", _PADDING + _BUTTON_WIDTH - (_PADDING/2), 3 * _PADDING + 2 * _PADDING_GROUPS + 3 * _BUTTON_HEIGHT, _BUTTON_WIDTH + _PADDING, _BUTTON_HEIGHT, tIncreaseRegionButton_ON, tIncreaseRegionButton_OFF, true);

		
		DecreaseRegionButton = new CButton("Decrease Region", _PADDING, 3 * _PADDING + 2 * _PADDING_GROUPS + 3 * _BUTTON_HEIGHT, _BUTTON_WIDTH + _PADDING, _BUTTON_HEIGHT, tDecreaseRegionButton_ON, tDecreaseRegionButton_OFF, true);
		
		// One background box that starts at the bar's top and spans the bar and both region
		// buttons.
		RegionBox = new CButton("Region Box", 2 * _PADDING, 2 * _PADDING + 2 * _PADDING_GROUPS + 3 * _BUTTON_HEIGHT - (_PADDING/2), _BUTTON_WIDTH*2-_PADDING, _BUTTON_HEIGHT+_PADDING+(_PADDING/2), tDecreaseRegionButton_ON, tDecreaseRegionButton_OFF, true);
		
		// Needs TrackingControl.Systems to hold at least one entry.
		CalculateRegionBarWidth();
	}

	
	/// <summary>
	/// Scales the bar to the first system's radius: radius 0.7 with 60-pixel buttons gives
	/// (int)(0.7*2*60/1.4) = 60, then 60 - 5 = 55 pixels. It is called again after each region
	/// change so the bar follows the current radius.
	/// </summary>
	public virtual void CalculateRegionBarWidth()
	{
		int temp = (int)(TrackingControl.Systems[0].radius * 2 * _BUTTON_WIDTH / 1.4f);
		
		RegionBar.SetWidth(temp - _PADDING);
	}
	
	
	/// <summary>
	/// Drawn in this order each GUI pass: app buttons and any exit dialog, then camera controls,
	/// then object controls.
	/// </summary>
	public virtual void OnGUI ()
	{
		DisplayAppControls();
		DisplayCameraControls();
		DisplayObjectControls();
	}
	
	
	/// <summary>
	/// Each button draws its ON texture when active and its OFF texture otherwise; presses on an
	/// OFF button do nothing.
	/// </summary>
	public virtual void DisplayAppControls()
	{
		if(ResetButton.IsActive())
		{
			if(GUI.Button(ResetButton.GetRect(), ResetButton.tex_ON, iGUIStyles.Buttons))
			{
				// Reset runs the scene's ResetView as a coroutine and resets the menu state in the
				// same frame.
				iSceneControl.StartCoroutine_Auto(iSceneControl.ResetView());
				iMenu.ResetState();
			}
		}
		else
		{
			if(GUI.Button(ResetButton.GetRect(), ResetButton.tex_OFF, iGUIStyles.Buttons))
			{
				
			}
		}
		
		if(ExitButton.IsActive())
		{
			if(GUI.Button(ExitButton.GetRect(), ExitButton.tex_ON, iGUIStyles.Buttons))
			{
				exitDialog = true;
			}
		}
		else
		{
			if(GUI.Button(ExitButton.GetRect(), ExitButton.tex_OFF, iGUIStyles.Buttons))
			{
				
			}
		}
		if (exitDialog)
			ShowExitDialog();
	}
	
	
	/// <summary>
	/// The region, mode and state controls respond only when the target is not the object named
	/// Center and the camera is not panning. Otherwise each control draws its OFF texture and
	/// ignores presses.
	/// </summary>
	public virtual void DisplayObjectControls()
	{
		if (!iCamScript.currentTarget.name.Equals("Center") && !iCamScript.inPan)
		{
			GUI.Box(RegionBox.GetRect(), string.Empty, iGUIStyles.ANDROID_OBJECT_DATA_LABEL);
			
			if (GUI.Button(IncreaseRegionButton.GetRect(), IncreaseRegionButton.tex_ON, iGUIStyles.Buttons))
			{
				// After a pan, the first press only moves the camera from the pan dummy back
				// toward the target and clears enteredPan; a later press changes the region.
				if (iCamScript.enteredPan)
				{
					iCamScript.enteredPan = false;
					iSceneControl.StartCoroutine_Auto(iSceneControl.SmoothTransitionSpecial(iCamScript.panCameraDummy.transform.position, iCamScript.currentTarget.position, iCamScript.panCameraDummy.transform.position));
				}
				else
				{
					// Otherwise the view state is reset, the cut distance changed, objects outside
					// the cutoff around the camera's target position removed, and the bar resized.
					iSceneControl.ResetViewState();
					iCamScript.StartCoroutine_Auto(iCamScript.IncreaseCutDistance());
					iSceneControl.RemoveObjectsOutsideCutoffDistance(iCamScript.targetPosition);
					CalculateRegionBarWidth();
				}
			}
			if (GUI.Button(DecreaseRegionButton.GetRect(), DecreaseRegionButton.tex_ON, iGUIStyles.Buttons))
			{
				if (iCamScript.enteredPan)
				{
					iCamScript.enteredPan = false;
					iSceneControl.StartCoroutine_Auto(iSceneControl.SmoothTransitionSpecial(iCamScript.panCameraDummy.transform.position, iCamScript.currentTarget.position, iCamScript.panCameraDummy.transform.position));
				}
				else
				{
					iSceneControl.ResetViewState();
					iCamScript.DecreaseCutDistance();
					iSceneControl.RemoveObjectsOutsideCutoffDistance(iCamScript.targetPosition);
					CalculateRegionBarWidth();
				}
			}
			
			// Drawn after the buttons, so the bar sits on top of the region box.
			GUI.DrawTexture(RegionBar.GetRect(), RegionBar.tex_ON);
		}
		else
		{
			if (GUI.Button(IncreaseRegionButton.GetRect(), IncreaseRegionButton.tex_OFF, iGUIStyles.Buttons))
			{
				
			}
			
			if (GUI.Button(DecreaseRegionButton.GetRect(), DecreaseRegionButton.tex_OFF, iGUIStyles.Buttons))
			{
				
			}
		}
		
		if (!iCamScript.currentTarget.name.Equals("Center") && !iCamScript.inPan)
		{
			// After a pan, the mode button returns the camera to the target, culls and clears
			// enteredPan. Otherwise it returns from an offset view or, when not offset, toggles
			// the view state.
			if (iCamScript.enteredPan)
			{
				if (GUI.Button(ObjectModeButton.GetRect(), ObjectModeButton.tex_ON, iGUIStyles.Buttons))
				{
					iSceneControl.StartCoroutine_Auto(iSceneControl.SmoothTransition(iCamScript.panCameraDummy.transform.position, iCamScript.currentTarget.position, iCamScript.panCameraDummy.transform.position));
					iSceneControl.RemoveObjectsOutsideCutoffDistance(iCamScript.targetPosition);
					iCamScript.enteredPan = false;
				}
			}
			else
			{
				if (GUI.Button(ObjectModeButton.GetRect(), ObjectModeButton.tex_ON, iGUIStyles.Buttons))
				{
					if (iCamScript.inOffset)
					{
						iSceneControl.StartCoroutine_Auto(iSceneControl.SmoothTransition(iCamScript.panCameraDummy.transform.position, iCamScript.currentTarget.position, iCamScript.panCameraDummy.transform.position));
					}	
					else
					{
						iSceneControl.ChangeViewState();
					}
				}
			}
		}
		else
		{
			if (GUI.Button(ObjectModeButton.GetRect(), ObjectModeButton.tex_OFF, iGUIStyles.Buttons))
			{
				
			}
		}
		
		if (!iCamScript.currentTarget.name.Equals("Center") && !iCamScript.inPan)
		{
			// After a pan, the state button also returns the camera and culls before changing the
			// target's state; otherwise it only changes the state.
			if (iCamScript.enteredPan)
			{
				if (GUI.Button(ObjectStateButton.GetRect(), ObjectStateButton.tex_ON, iGUIStyles.Buttons))
				{
					iCamScript.enteredPan = false;
					
					iSceneControl.StartCoroutine_Auto(iSceneControl.SmoothTransition(iCamScript.panCameraDummy.transform.position, iCamScript.currentTarget.position, iCamScript.panCameraDummy.transform.position));
					
					iSceneControl.RemoveObjectsOutsideCutoffDistance(iCamScript.targetPosition);
					
					iSceneControl.ChangeObjectsState(iCamScript.currentTarget, true);
				}
			}
			else
			{
				if (GUI.Button(ObjectStateButton.GetRect(), ObjectStateButton.tex_ON, iGUIStyles.Buttons))
				{
					iSceneControl.ChangeObjectsState(iCamScript.currentTarget, true);
				}
			}
		}
		else
		{
			if (GUI.Button(ObjectStateButton.GetRect(), ObjectStateButton.tex_OFF, iGUIStyles.Buttons))
			{

			}
		}
	}
	
	
	/// <summary>
	/// The rotate buttons are always enabled and pass presses straight to CCameraRotate.
	/// </summary>
	public virtual void DisplayCameraControls()
	{
		if(GUI.Button(RotateLeftButton.GetRect(), RotateLeftButton.tex_ON, iGUIStyles.Buttons))
		{
			CameraRotate.AndroidRotateLeft();
		}
		
		if(GUI.Button(RotateRightButton.GetRect(), RotateRightButton.tex_ON, iGUIStyles.Buttons))
		{
			CameraRotate.AndroidRotateRight();
		}
	}
	
	
	/// <summary>
	/// Culls around a point on the vertical axis at the camera's height, not around the target.
	/// InvokeRepeating calls it repeatedly.
	/// </summary>
	public virtual void ShowAroundTarget()
	{
		Debug.Log("showing objects around target");
		
		iSceneControl.RemoveObjectsOutsideCutoffDistance(new Vector3(0, iCamScript.transform.position.y, 0));
	}
	
	
	public virtual void ShowExitDialog()
	{
		// Centred with fixed offsets for a 395-pixel-wide dialog; the buttons inside use
		// coordinates relative to this group.
		GUI.BeginGroup(new Rect(Screen.width / 2 - 197, Screen.height / 2 - 102, 395, _HEIGHT));
 	
		// Create the background, in which the buttons are placed
		GUI.Box(new Rect(0, 0, 395, _HEIGHT), string.Empty, iGUIStyles.ANDROID_DIALOG_NAME);

		// Exit quits at once. The ads edition adds a purchase button at y 55, so its rate and
		// cancel buttons sit one row lower than in other builds.
		if(GUI.Button(new Rect(5, 5, 385, 45), "EXIT", iGUIStyles.ANDROID_DIALOG_BUTTON))
		{
			keepClosingApp = true;
			Application.Quit();
		}
		if (iSceneControl.adsEdition)
		{
			if (GUI.Button(new Rect(5, 55, 385, 45), "BUY ADS FREE VERSION", iGUIStyles.ANDROID_DIALOG_BUTTON))
			{
				// Opens the paid version's store page, with the store chosen by inAmazon, then
				// quits.
				if (iSceneControl.inAmazon)
					Application.OpenURL("http://www.amazon.com/gp/mas/dl/android?p=com.SyviVia.AnatronicaPro");
				else	
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.SyviVia.AnatronicaPro");
				new WaitForSeconds(1.0f);
				keepClosingApp = true;
				Application.Quit();
				
			}
		}
		if (iSceneControl.adsEdition)
		{
			if(GUI.Button(new Rect(5, 105, 385, 45), "RATE APP", iGUIStyles.ANDROID_DIALOG_BUTTON))
			{
				if (iSceneControl.adsEdition)
				{
					if (iSceneControl.inAmazon)
						Application.OpenURL("http://www.amazon.com/gp/mas/dl/android?p=com.SyviVia.Anatronica");
					else	
						Application.OpenURL("https://play.google.com/store/apps/details?id=com.SyviVia.Anatronica");
				}
				else
				{
					if (iSceneControl.inAmazon)
						Application.OpenURL("http://www.amazon.com/gp/mas/dl/android?p=com.SyviVia.AnatronicaPro");
					else	
						Application.OpenURL("https://play.google.com/store/apps/details?id=com.SyviVia.AnatronicaPro");
				}
				
				exitDialog = false;
			}
		}
		else
		{
			// On the iPad builds no rate button is drawn, which leaves the slot at y 55 empty
			// above cancel.
			if (iSceneControl.inIPadFull || iSceneControl.inIPadLite)
			{
				
			}
			else
			{
				if(GUI.Button(new Rect(5, 55, 385, 45), "RATE APP", iGUIStyles.ANDROID_DIALOG_BUTTON))
				{
					if (iSceneControl.adsEdition)
					{
						if (iSceneControl.inAmazon)
							Application.OpenURL("http://www.amazon.com/gp/mas/dl/android?p=com.SyviVia.Anatronica");
						else	
							Application.OpenURL("https://play.google.com/store/apps/details?id=com.SyviVia.Anatronica");
					}
					else
					{
						if (iSceneControl.inAmazon)
							Application.OpenURL("http://www.amazon.com/gp/mas/dl/android?p=com.SyviVia.AnatronicaPro");
						else	
							Application.OpenURL("https://play.google.com/store/apps/details?id=com.SyviVia.AnatronicaPro");
					}
					
					exitDialog = false;
				}
			}
		}
		// Cancel closes the dialog; it sits at y 155 in the ads edition and at y 105 otherwise,
		// inside the matching _HEIGHT.
		if (iSceneControl.adsEdition)
		{
			if(GUI.Button(new Rect(5, 155, 385, 45), "CANCEL", iGUIStyles.ANDROID_DIALOG_BUTTON))
			{
				exitDialog = false;
				
			}
		}
		else
		{
			if(GUI.Button(new Rect(5, 105, 385, 45), "CANCEL", iGUIStyles.ANDROID_DIALOG_BUTTON))
			{
				exitDialog = false;
				
			}
		}	
		GUI.EndGroup ();
	}


	public virtual Rect GetRect()
	{
		return _RECT;
	}
	
	
	/// <summary>
	/// When PAN_DOWN_INIT is set, runs ShowAroundTarget after 0.2 seconds and then every 0.9
	/// seconds.
	/// </summary>
	public virtual void StartRoutine()
	{
		if (PAN_DOWN_INIT)
        	InvokeRepeating("ShowAroundTarget", 0.2f, 0.9f);
	}
	
	
	public virtual void Update ()
	{
		CheckObjectStateTexture();
		CheckObjectStateMode();
	}
	
	
	public virtual void LateUpdate()
	{
		// The flag is cleared right away, so each request starts the repeating call once.
		if(toInvoke)
		{
			InvokeRepeating("ShowAroundTarget", 0.2f, 0.9f);
			toInvoke = false;
		}
	}


	/// <summary>
	/// Re-evaluated every Update so the state button shows whether the current target is
	/// transparent, solid or hidden.
	/// </summary>
	public virtual void CheckObjectStateTexture()
	{
		// Alpha below 1 counts as transparent; a missing or disabled renderer counts as hidden.
		if(iCamScript.currentTarget.renderer && iCamScript.currentTarget.renderer.enabled && !(iCamScript.currentTarget.renderer.material.color.a >= 1f))
			tObjectState = tObjectTransparent;
		else if(iCamScript.currentTarget.renderer && iCamScript.currentTarget.renderer.enabled)
			tObjectState = tObjectSolid;
		else
			tObjectState = tObjectHidden;
		ObjectStateButton.tex_ON = tObjectState;
	}
	
	
	public virtual void CheckObjectStateMode()
	{
		
		// Any other view state leaves the previous texture in place.
		if (iSceneControl.GetCurrentViewState() == sceneControl.VIEW_STATES.ISOLATED)
			tObjectMode = tViewIsolated;
		else
		if (iSceneControl.GetCurrentViewState() == sceneControl.VIEW_STATES.DEFAULT)
			tObjectMode = tViewNormal;
		ObjectModeButton.tex_ON = tObjectMode;
	}


	/// <summary>
	/// Returns false only when both sides are under 1000 pixels, so a 1280x720 screen counts as a
	/// tablet.
	/// </summary>
	public virtual bool isTablet()
	{
		if (Screen.width < 1000 && Screen.height < 1000)
			return false;
		else
			return true;
	}

	
	public TOOLS_CONTROLS_SCRIPT()
	{
	}
	
	
	public virtual void Main()
	{
	}
}
