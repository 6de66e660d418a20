/*
 * Positions a GUITexture as a 60x60 rotate-left button and lets other code show or hide it. Awake
 * caches the camera, menu and scene-control components and initializes the shared CCameraRotate
 * instance. LateUpdate is empty, so this script reads no touches itself.
 */
using UnityEngine;

[System.Serializable]
    public class AndroidGUIRotateLeftButtonScript : MonoBehaviour
{
	
public UnityEngine.GUITexture RotateButton;
	
	private MainCamera iCamScript;
	
	private CCameraRotate  CameraRotate ;
	
	private  sceneControl iSceneControl ;
	
	private AndroidGUI_MenuScript iMenu;
	
	public virtual void  Awake (){
		iCamScript = GameObject.FindWithTag("MainCamera").GetComponent<MainCamera>();
		iMenu = GameObject.Find("AndroidGUI_Menu").GetComponent<AndroidGUI_MenuScript>();
		iSceneControl = GameObject.FindWithTag("sceneControl").GetComponent<sceneControl>();
		CameraRotate = CCameraRotate.GetInstance();
		CameraRotate.Init();
		// With the transform at zero position and zero scale, a GUITexture is placed and sized
		// only by pixelInset, in screen pixels.
		RotateButton.transform.position = UnityEngine.Vector3.zero;
		RotateButton.transform.localScale = UnityEngine.Vector3.zero;
		// The y value is measured from the bottom of the screen, so the button's top edge sits 65
		// pixels below the screen top, at x 0.
		RotateButton.pixelInset = new UnityEngine.Rect(0,Screen.height-125,60,60);
	}
	
	public virtual void  ShowGUI (){
		RotateButton.enabled = true;
	}
	
	public virtual void  HideGUI (){
		RotateButton.enabled = false;
	}
	
	public virtual void  LateUpdate (){
	
	}
}
