/*
 * Lowers the Mover transform while one finger drags on the pan-down button, and refreshes which
 * scene objects remain around the camera's height. A touch that begins on the button resets the
 * view state and radius, starts the camera's LevelCamera coroutine and flags panning. It also
 * schedules ShowAroundTarget to repeat. Moves lower Mover only while the camera reports it is
 * level and above panDownLimit. Lifting the finger stops the repeats, refreshes once more and
 * clears inPan.
 */
using UnityEngine;

public class AndroidGUIPanDownButtonScript : MonoBehaviour {
	public GUITexture PanDownButton;
	public Rect PanDownButtonRect;
	
	private MainCamera iCamScript;
	private sceneControl iSceneControl;
	private AndroidGUI_MenuScript iMenu;
	
	public Transform Mover;
	public Transform Pan;
	
	public float panSpeed;
	
	public float panDownLimit;
	
	/// <summary>
	/// These defaults hold until serialized inspector values replace them; panSpeed is in world
	/// units per second.
	/// </summary>
	public AndroidGUIPanDownButtonScript () {
		panSpeed = 1;
		panDownLimit = -1.90f;
	}
	
	public void Awake () {
		iCamScript = GameObject.FindWithTag("MainCamera").GetComponent<MainCamera>();
		iMenu = GameObject.Find("AndroidGUI_Menu").GetComponent<AndroidGUI_MenuScript>();
		iSceneControl = GameObject.FindWithTag("sceneControl").GetComponent<sceneControl>();
		
		// Tablets get a 68-pixel button at x 78, and smaller screens get a 48-pixel button at x
		// 58. The matching rectangle is also kept in PanDownButtonRect.
		if(isTablet()) {
			PanDownButton.transform.position = new Vector3(0,0,0);
			PanDownButton.transform.localScale = new Vector3(0,0,0);
			PanDownButton.pixelInset = new Rect(78, Screen.height - 302, 68, 68);
			PanDownButtonRect = new Rect(78, Screen.height - 302, 68, 68);
		} else {

			PanDownButton.transform.position = new Vector3(0,0,0);
			PanDownButton.transform.localScale = new Vector3(0,0,0);
			PanDownButton.pixelInset = new Rect(58, Screen.height - 222, 48, 48);
			PanDownButtonRect = new Rect(58, Screen.height - 222, 48, 48);
		}
	
	}
	
	public void ShowGUI () {
		PanDownButton.enabled = true;	
	}
	
	public void HideGUI () {
		PanDownButton.enabled = false;	
	}
	
	public void LateUpdate () {
		// With two or more fingers down no phase is handled, not even the release.
		if(Input.touchCount == 1) {

			
			Touch touch = Input.touches[0];
			
			if(PanDownButton.enabled) {
				
				if(touch.phase == TouchPhase.Began && PanDownButton.HitTest(touch.position)) {
					iSceneControl.ResetViewState();
					// The coroutine is started on the camera's script, so it runs on that
					// component.
					iCamScript.StartCoroutine_Auto(iCamScript.LevelCamera());
					iCamScript.inPan = true;
					iCamScript.inOffset = true;
					iSceneControl.ResetRadius();
					// The first refresh comes after 0.01 seconds, then one follows every 0.9
					// seconds until cancelled.
					InvokeRepeating("ShowAroundTarget", 0.01f,  0.9f);
				} else if(touch.phase == TouchPhase.Moved && PanDownButton.HitTest(touch.position)) {
					if(iCamScript.isLeveled) {
						if(iCamScript.transform.position.y > panDownLimit) {
							Vector3 moverPosition = Mover.transform.position;
							// The step scales with frame time: at panSpeed 1 and 60 frames per
							// second, Mover drops about 0.0167 each frame. The limit is tested on
							// the camera's height, not on Mover's.
							moverPosition.y -= Time.deltaTime * panSpeed;
							Mover.transform.position = moverPosition;
						}
					}
				} else if(touch.phase == TouchPhase.Ended && (PanDownButton.HitTest(touch.position) || IsInvoking("ShowAroundTarget"))) {
					// Stops the repeating refresh, then refreshes once more at the final height. A
					// press begun on the button ends here wherever the finger is lifted.
					CancelInvoke();
					ShowAroundTarget();
					iCamScript.inPan = false;
				}
			}
		}
	}
	
	public bool isTablet() {
		// A screen counts as a tablet if either side is at least 1000 pixels: 800×1280 is a
		// tablet, while 960×540 is not.
		if(Screen.width < 1000 && Screen.height < 1000) {
			return false;
		} else {
			return true;
		}
	}
	
	public void ShowAroundTarget () {
		// The cut-off centre lies on the vertical axis at the camera's height, with x and z at
		// zero.
		iSceneControl.RemoveObjectsOutsideCutoffDistance(new Vector3(0, iCamScript.transform.position.y, 0));
	}
}
