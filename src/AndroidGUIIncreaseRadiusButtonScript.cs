/*
 * Places a 60-pixel radius-increase button at a pixel rectangle derived from the screen height in
 * Awake. Other code toggles it through ShowGUI and HideGUI, and it reads no touches itself.
 */
using UnityEngine;

public class AndroidGUIIncreaseRadiusButtonScript : MonoBehaviour {
	public GUITexture IncreaseRadiusButton;
	
	private MainCamera iCamScript;
	private sceneControl iSceneControl;
	private AndroidGUI_MenuScript iMenu;
	
	void Awake () {
		iCamScript = GameObject.FindWithTag("MainCamera").GetComponent<MainCamera>();
		iSceneControl = GameObject.FindWithTag("sceneControl").GetComponent<sceneControl>();
		iMenu = GameObject.Find("AndroidGUI_Menu").GetComponent<AndroidGUI_MenuScript>();
		
		IncreaseRadiusButton.transform.position = new Vector3(0,0,0);
		IncreaseRadiusButton.transform.localScale = new Vector3(0,0,0);
		// An x of 0 puts it at the left edge, next to the decrease button at x 50.
		IncreaseRadiusButton.pixelInset = new Rect(0, Screen.height - 290, 60, 60);
	}
	
	public void ShowGUI () {
		IncreaseRadiusButton.enabled = true;	
	}
	
	public void HideGUI () {
		IncreaseRadiusButton.enabled = false;	
	}
}
