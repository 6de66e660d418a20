/*
 * Draws the camera target's name centred near the top of the screen. It does so only in Android
 * mode with show set, and skips targets named "Center" and "ColliderObject". The label width is
 * measured with the ANDROID_OBJECTNAME style and cached, and it is remeasured only when the
 * target's name changes.
 */
using UnityEngine;

public class AndroidGUIObjectNameDisplayScript : MonoBehaviour {
	private MainCamera iCamScript;
	private sceneControl iSceneControl;
	private GUIStyles iStyle;
	
	private int labelWidth;
	private string currentCameraTarget;
	
	private AndroidGUI_MenuScript iMenu;
	
	public bool show;
	
	/// <summary>
	/// show starts true, so the name is drawn unless other code clears it.
	/// </summary>
	public AndroidGUIObjectNameDisplayScript() {
		show = true;
	}
	
	public void Awake () {
		iCamScript = GameObject.FindWithTag("MainCamera").GetComponent<MainCamera>();
		iSceneControl = GameObject.FindWithTag("sceneControl").GetComponent<sceneControl>();
		iStyle = GameObject.Find("GUIStyles").GetComponent<GUIStyles>();
		iMenu = GameObject.Find("AndroidGUI_Menu").GetComponent<AndroidGUI_MenuScript>();
		
		// No name is measured yet, so the first target's width is measured too.
		labelWidth = 0;
		currentCameraTarget = null;
	}
	
	public void OnGUI() {
		if(iSceneControl.inAndroid) {
			if(iCamScript.currentTarget.name != "Center" && iCamScript.currentTarget.name != "ColliderObject" && show) {
				// Determine initial label width
				CalculateStringWidth();
				// The x position is half the screen minus half the label, using integer division:
				// a width of 800 with a label of 120 gives 400 − 60 = 340.
				GUI.Label(new Rect( (Screen.width / 2) - (labelWidth / 2), 5, labelWidth, 50), iCamScript.currentTarget.name, iStyle.ANDROID_OBJECTNAME); 
			}
		}
	}
	
	public void CalculateStringWidth() {
		// Comparing with the cached name skips a CalcSize call on every OnGUI pass.
		if(currentCameraTarget != iCamScript.currentTarget.name) {
			currentCameraTarget = iCamScript.currentTarget.name;
			Vector2 labelPanelVector = iStyle.ANDROID_OBJECTNAME.CalcSize(new GUIContent(iCamScript.currentTarget.name));
			labelWidth = (int) labelPanelVector.x;
		}
	}
}
