/*
 * Places a 60x60 zoom-in GUITexture button 100 pixels below the rotate buttons and lets other code
 * show or hide it. Awake also stores the same area in the public ZoomInButtonRect. LateUpdate is
 * empty, so this script reads no touches itself.
 */
using UnityEngine;

[System.Serializable]
    public class AndroidGUIZoomInButtonScript : MonoBehaviour
{
	
		public UnityEngine.GUITexture  ZoomInButton ;
	
		public UnityEngine.Rect ZoomInButtonRect;
	
		private MainCamera  iCamScript ;
		
		private  sceneControl iSceneControl ;
	
	private AndroidGUI_MenuScript iMenu;
	
	public virtual void  Awake (){
			iCamScript = GameObject.FindWithTag("MainCamera").GetComponent<MainCamera>();
			iMenu = GameObject.Find("AndroidGUI_Menu").GetComponent<AndroidGUI_MenuScript>();
			iSceneControl = GameObject.FindWithTag("sceneControl").GetComponent<sceneControl>();
		ZoomInButton.transform.position = UnityEngine.Vector3.zero;
		ZoomInButton.transform.localScale = UnityEngine.Vector3.zero;
		// The y offset of Screen.height-225 leaves the button's top edge 165 pixels below the
		// screen top.
		ZoomInButton.pixelInset = new UnityEngine.Rect(0,Screen.height-225,60,60);
		// This is the same rectangle as pixelInset, so it stays a correct copy only while
		// pixelInset is not changed elsewhere.
		ZoomInButtonRect = new UnityEngine.Rect(0,Screen.height-225,60,60);
		}
	
	public virtual void  ShowGUI (){
		ZoomInButton.enabled = true;
	}
	
	public virtual void  HideGUI (){
		ZoomInButton.enabled = false;
	}
	
	public virtual void  LateUpdate (){
		
	}
}
