/*
 * Places a 60-pixel radius-decrease button at a pixel rectangle derived from the screen height in
 * Awake. Other code shows or hides it through ShowGUI and HideGUI, and it reads no touches itself.
 */
using UnityEngine;

public class AndroidGUIDecreaeRadiusButtonScript : MonoBehaviour {
	public GUITexture DecreaseRadiusButton;
	
	private MainCamera iCamScript;
	private sceneControl iSceneControl;
	private AndroidGUI_MenuScript iMenu;
	
	void Awake () {
		iCamScript = GameObject.FindWithTag("MainCamera").GetComponent<MainCamera>();
		iSceneControl = GameObject.FindWithTag("sceneControl").GetComponent<sceneControl>();
		iMenu = GameObject.Find("AndroidGUI_Menu").GetComponent<AndroidGUI_MenuScript>();
		
		DecreaseRadiusButton.transform.position = new Vector3(0,0,0);
		DecreaseRadiusButton.transform.localScale = new Vector3(0,0,0);
		// This rectangle has the same height as the increase button's but sits 50 pixels to its
		// right.
		DecreaseRadiusButton.pixelInset = new Rect(50, Screen.height - 290, 60, 60);
	}
	
	public void ShowGUI () {
		DecreaseRadiusButton.enabled = true;	
	}
	
	public void HideGUI () {
		DecreaseRadiusButton.enabled = false;	
	}
}
