/*
 * Keeps an on-screen button's icon in step with how the camera's current target is drawn. Awake
 * looks up the camera, scene controller and menu, and starts on the solid icon. It also fixes the
 * button as a 60-pixel square placed relative to the screen height. Each LateUpdate then
 * reclassifies the target and swaps the button's texture.
 */
using UnityEngine;

public class AndroidCycleObjectStateButtonScript : MonoBehaviour {
	public GUITexture CycleObjectStateButton;
	
	public Texture2D tObjectSolid;
	public Texture2D tObjectTransparent;
	public Texture2D tObjectHidden;
	public Texture2D tObjectState;
	
	private MainCamera iCamScript;
	private sceneControl iSceneControl;
	private AndroidGUI_MenuScript iMenu;
	
	void Awake () {
		iCamScript = GameObject.FindWithTag("MainCamera").GetComponent<MainCamera>();
		iSceneControl = GameObject.FindWithTag("sceneControl").GetComponent<sceneControl>();
		iMenu = GameObject.Find("AndroidGUI_Menu").GetComponent<AndroidGUI_MenuScript>();
		
		tObjectState = tObjectSolid;
		// Zero position and scale let pixelInset alone set the button's on-screen pixel rectangle.
		CycleObjectStateButton.transform.position = new Vector3(0,0,0);
		CycleObjectStateButton.transform.localScale = new Vector3(0,0,0);
		CycleObjectStateButton.pixelInset = new Rect(50, Screen.height - 345, 60, 60);
	}
	
	public void ShowGUI () {
		CycleObjectStateButton.enabled = true;	
	}
	
	public void HideGUI () {
		CycleObjectStateButton.enabled = false;	
	}
	
	void LateUpdate () {
		CheckObjectStateTexture();
	}
	
	public void CheckObjectStateTexture() {
		// Transparent means an enabled renderer with material alpha below 1, and solid means
		// enabled and fully opaque. A missing or disabled renderer counts as hidden.
		if(iCamScript.currentTarget.renderer && iCamScript.currentTarget.renderer.enabled && iCamScript.currentTarget.renderer.material.color.a < 1.0f ) {
			tObjectState = tObjectTransparent;
		} else if(iCamScript.currentTarget.renderer && iCamScript.currentTarget.renderer.enabled) {
			tObjectState = tObjectSolid;
		} else {
			tObjectState = tObjectHidden;
		}
		
		CycleObjectStateButton.texture = tObjectState;
	}
}
