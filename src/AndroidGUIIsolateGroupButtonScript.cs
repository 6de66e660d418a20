/*
 * Shows an isolate-group button only while the camera's target is not the object named "Center". A
 * touch that begins on the button is passed on to the scene controller's IsolateGroupsFromSystem.
 */
using UnityEngine;

public class AndroidGUIIsolateGroupButtonScript : MonoBehaviour {
	public GUITexture IsolateGroupButton;
	
	private MainCamera iCamScript;
	private sceneControl iSceneControl;
	private AndroidGUI_MenuScript iMenu;
	
	void Awake () {
		iCamScript = GameObject.FindWithTag("MainCamera").GetComponent<MainCamera>();
		iSceneControl = GameObject.FindWithTag("sceneControl").GetComponent<sceneControl>();
		iMenu = GameObject.Find("AndroidGUI_Menu").GetComponent<AndroidGUI_MenuScript>();
		
		IsolateGroupButton.transform.position = new Vector3(0,0,0);
		IsolateGroupButton.transform.localScale = new Vector3(0,0,0);
		IsolateGroupButton.pixelInset = new Rect(0, Screen.height - 280, 60, 60);
	}
	
	public void ShowGUI () {
		IsolateGroupButton.enabled = true;	
	}
	
	public void HideGUI () {
		IsolateGroupButton.enabled = false;	
	}
	
	// Update is called once per frame
	public void Update () {
		// Each frame this overrides whatever ShowGUI or HideGUI set, because visibility follows
		// the target's name.
		if(iCamScript.currentTarget.name != "Center") {
		
			IsolateGroupButton.enabled = true;
			// Only the first touch is checked, and the call fires once, in the frame that touch
			// begins.
			if(Input.touchCount > 0) {
				Touch touch = Input.touches[0];
				
				if(touch.phase == TouchPhase.Began && IsolateGroupButton.HitTest(touch.position)) {
					iSceneControl.IsolateGroupsFromSystem();
				}
			}
		} else {
			IsolateGroupButton.enabled = false;
		}
	}
}
