/*
 * Places a 60x60 rotate-right GUITexture button and turns a tap on it into a rotation. It does
 * this by calling the shared CCameraRotate instance, which Awake fetches and initializes.
 * LateUpdate re-enables the button on every frame, so a HideGUI call only lasts until the next
 * LateUpdate.
 */
using UnityEngine;

[System.Serializable]
    public class AndroidGUIRotateRightButtonScript : MonoBehaviour
{
	

public UnityEngine.GUITexture RotateButton;
	
	private MainCamera iCamScript;
	
	private  sceneControl iSceneControl ;
	
	private CCameraRotate  CameraRotate ;
	
	private AndroidGUI_MenuScript iMenu;
	
	public virtual void  Awake (){
		iCamScript = GameObject.FindWithTag("MainCamera").GetComponent<MainCamera>();
		iMenu = GameObject.Find("AndroidGUI_Menu").GetComponent<AndroidGUI_MenuScript>();
		iSceneControl = GameObject.FindWithTag("sceneControl").GetComponent<sceneControl>();
		CameraRotate = CCameraRotate.GetInstance();
		CameraRotate.Init();
		RotateButton.transform.position = UnityEngine.Vector3.zero;
		RotateButton.transform.localScale = UnityEngine.Vector3.zero;
		// x 50 with width 60 means this button overlaps the rotate-left button at x 0 by 10
		// pixels.
		RotateButton.pixelInset = new UnityEngine.Rect(50,Screen.height-125,60,60);
	}
	
	public virtual void  ShowGUI (){
		RotateButton.enabled = true;
	}
	
	public virtual void  HideGUI (){
		RotateButton.enabled = false;
	}
	
	public virtual void  LateUpdate (){
		RotateButton.enabled = true;
		// Only the first touch is checked, and only while sceneControl allows touch input.
		if (iSceneControl.enableTouch && Input.touchCount>0)
		{
			Touch touch = Input.touches[0];
			// Only the Began phase counts, so holding a finger on the button rotates once rather
			// than every frame.
			if (touch.phase == TouchPhase.Began)
			{
				if(RotateButton.HitTest(touch.position))
				{	
					CameraRotate.AndroidRotateRight();
				}
			}
		}
	}
}
