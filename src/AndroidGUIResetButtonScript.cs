/*
 * Looks up the camera, scene controller, menu and GUI styles in Awake. Its show, hide, OnGUI and
 * LateUpdate methods have empty bodies.
 */
using UnityEngine;
using System.Collections;

public class AndroidGUIResetButtonScript : MonoBehaviour {
	private MainCamera iCamScript;
	private sceneControl iSceneControl;
	private AndroidGUI_MenuScript iMenu;
	
	public bool keepClosingApp;
	
	private GUIStyles iGUIStyles;
	
	public bool exitDialog;
	
	public bool allowSelection;
	
	/// <summary>
	/// allowSelection starts true.
	/// </summary>
	public AndroidGUIResetButtonScript () {
		allowSelection = true;
	}
	
	public void Awake () {
		iCamScript = GameObject.FindWithTag("MainCamera").GetComponent<MainCamera>();
		iSceneControl = GameObject.FindWithTag("sceneControl").GetComponent<sceneControl>();
		iMenu = GameObject.Find("AndroidGUI_Menu").GetComponent<AndroidGUI_MenuScript>();
		iGUIStyles = GameObject.Find("GUIStyles").GetComponent<GUIStyles>();
	}
	
	public void ShowGUI () {
	}
	
	public void HideGUI () {
	}
	
	public void OnGUI () {
	}
	
	public void LateUpdate () {}
	
	/// <summary>
	/// When started as a coroutine, this waits sec seconds and then sets allowSelection back to
	/// true.
	/// </summary>
	IEnumerator Wait (int sec) {
		yield return new WaitForSeconds (sec);
		allowSelection = true;
	}
}
