/*
 * Raises the Mover transform while one finger drags on the pan-up button, capped by the camera's
 * height against panUpLimit. A touch that begins on the button resets the view state and radius,
 * starts the camera's LevelCamera coroutine and sets inPan and inOffset. It also repeats
 * ShowAroundTarget, which trims scene objects by distance from the camera's height. Lifting the
 * finger cancels the repeats, refreshes once more and clears inPan. Button size depends on
 * isTablet.
 */
using UnityEngine;

public class AndroidGUIPanUpButtonScript : MonoBehaviour {
	public GUITexture PanUpButton;
	public GUITexture PanDownButton;
	public Rect PanUpButtonRect;
	public Rect PanDownButtonRect;
	
	private MainCamera iCamScript;
	private sceneControl iSceneControl;
	private AndroidGUI_MenuScript iMenu;
	
	public Transform Mover;
	
	public float panSpeed;
	
	public float panUpLimit;
	
	/// <summary>
	/// These defaults hold until serialized inspector values replace them; panSpeed is in world
	/// units per second.
	/// </summary>
	public AndroidGUIPanUpButtonScript () {
		panSpeed = 1;
		panUpLimit = 2.15f;
	}
	
	public void Awake () {
		iCamScript = GameObject.FindWithTag("MainCamera").GetComponent<MainCamera>();
		iMenu = GameObject.Find("AndroidGUI_Menu").GetComponent<AndroidGUI_MenuScript>();
		iSceneControl = GameObject.FindWithTag("sceneControl").GetComponent<sceneControl>();
		
		// Tablets get a 68-pixel button, and smaller screens a 48-pixel one. Both sit 5 pixels
		// from the left edge, and the rectangle is copied into PanUpButtonRect.
		if(isTablet()) {
			PanUpButton.transform.position = new Vector3(0,0,0);
			PanUpButton.transform.localScale = new Vector3(0,0,0);
			PanUpButton.pixelInset = new Rect(5, Screen.height - 302, 68, 68);
			PanUpButtonRect = new Rect(5, Screen.height - 302, 68, 68);
		} else {
			PanUpButton.transform.position = new Vector3(0,0,0);
			PanUpButton.transform.localScale = new Vector3(0,0,0);
			PanUpButton.pixelInset = new Rect(5, Screen.height - 222, 48, 48);
			PanUpButtonRect = new Rect(5, Screen.height - 222, 48, 48);
		}
	}
	
	public void ShowGUI () {
		PanUpButton.enabled = true;	
	}
	
	public void HideGUI () {
		PanUpButton.enabled = false;	
	}
	
	public void LateUpdate () {
		// Only an exactly single touch is handled, so a second finger suspends both dragging and
		// release handling.
		if(Input.touchCount == 1) {
			
			Touch touch = Input.touches[0];
			
			if(PanUpButton.enabled) {
				if(touch.phase == TouchPhase.Began && PanUpButton.HitTest(touch.position)) {
					iSceneControl.ResetViewState();
					iCamScript.StartCoroutine_Auto(iCamScript.LevelCamera());
					iCamScript.inPan = true;
					iCamScript.inOffset = true;
					iSceneControl.ResetRadius();
					// The first refresh comes after 0.01 seconds, then one follows every 0.9
					// seconds until CancelInvoke.
					InvokeRepeating("ShowAroundTarget", 0.01f,  0.9f);
				} else if(touch.phase == TouchPhase.Moved && PanUpButton.HitTest(touch.position)) {
					if(iCamScript.isLeveled) {
						if(iCamScript.transform.position.y < panUpLimit) {
							Vector3 moverPosition = Mover.transform.position;
							// At panSpeed 1 and 30 frames per second, Mover rises about 0.033 per
							// frame. Only the camera's height before the step is tested against
							// the limit.
							moverPosition.y += Time.deltaTime * panSpeed;
							Mover.transform.position = moverPosition;
						}
					}
				} else if(touch.phase == TouchPhase.Ended && (PanUpButton.HitTest(touch.position) || IsInvoking("ShowAroundTarget"))) {
					// Stops the repeating refresh, then refreshes once more at the final height. A
					// press begun on the button ends here wherever the finger is lifted.
					CancelInvoke();
					ShowAroundTarget();
					
					iCamScript.inPan = false;
				}
			}
		}
	}
	
	public void ShowAroundTarget () {
		// Distances are measured from the point at the camera's height on the vertical axis.
		iSceneControl.RemoveObjectsOutsideCutoffDistance(new Vector3(0, iCamScript.transform.position.y, 0));
	}
	
	public bool isTablet() {
		// Either side reaching 1000 pixels counts as a tablet; for example, 1280×720 is a tablet.
		if(Screen.width < 1000 && Screen.height < 1000) {
			return false;
		} else {
			return true;
		}
	}
}
