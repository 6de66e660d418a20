/*
 * Places a 60x60 zoom-out GUITexture button beside the zoom-in button and lets other code toggle
 * it. Awake copies its pixel area into the public ZoomOutButtonRect. LateUpdate is empty, so no
 * touch handling happens here.
 */
using UnityEngine;

[System.Serializable]
    public class AndroidGUIZoomOutButtonScript : MonoBehaviour
{
	
		public UnityEngine.GUITexture  ZoomOutButton;
		public UnityEngine.Rect ZoomOutButtonRect;
	
		private MainCamera  iCamScript ;
		
		private  sceneControl iSceneControl ;
	
	private AndroidGUI_MenuScript iMenu;
	
	public virtual void  Awake (){
			iCamScript = GameObject.FindWithTag("MainCamera").GetComponent<MainCamera>();
			iMenu = GameObject.Find("AndroidGUI_Menu").GetComponent<AndroidGUI_MenuScript>();
			iSceneControl = GameObject.FindWithTag("sceneControl").GetComponent<sceneControl>();
		ZoomOutButton.transform.position = UnityEngine.Vector3.zero;
		ZoomOutButton.transform.localScale = UnityEngine.Vector3.zero;
		// With x 50 and width 60, this button overlaps the zoom-in button at x 0 by 10 pixels. It
		// sits at the same height.
		ZoomOutButton.pixelInset = new UnityEngine.Rect(50,Screen.height-225,60,60);
		ZoomOutButtonRect = new UnityEngine.Rect(50,Screen.height-225,60,60);
	}
	
	public virtual void  ShowGUI (){
		ZoomOutButton.enabled = true;
	}
	
	public virtual void  HideGUI (){
		ZoomOutButton.enabled = false;
	}
	
	public virtual void  LateUpdate (){
		
	}
}
