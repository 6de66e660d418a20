using UnityEngine;

public class AndroidGUIIsolateRegionButtonScript : MonoBehaviour {
	public GUITexture IsolateRegionButton;
	
	public Texture2D tViewNormal;
	public Texture2D tViewRegion;
	public Texture2D tViewIsolated;
	
	public Texture2D tObjectState;
	
	private MainCamera iCamScript;
	private sceneControl iSceneControl;
	private AndroidGUI_MenuScript iMenu;
	
	void Awake () {
		iCamScript = GameObject.FindWithTag("MainCamera").GetComponent<MainCamera>();
		iSceneControl = GameObject.FindWithTag("sceneControl").GetComponent<sceneControl>();
		iMenu = GameObject.Find("AndroidGUI_Menu").GetComponent<AndroidGUI_MenuScript>();
		
		IsolateRegionButton.transform.position = new Vector3(0,0,0);
		IsolateRegionButton.transform.localScale = new Vector3(0,0,0);
		// Shares the 345 px row with the cycle-state button at x 50.
		IsolateRegionButton.pixelInset = new Rect(0, Screen.height - 345, 60, 60);
	}
	
	public void ShowGUI () {
		IsolateRegionButton.enabled = true;	
	}
	
	public void HideGUI () {
		IsolateRegionButton.enabled = false;	
	}
	
	// Update is called once per frame
	public void Update () {
		CheckObjectStateTexture();
	}
	
	/// <summary>
	/// The default view state shows the isolated icon and the isolated state the normal icon. Any
	/// other state reapplies whatever tObjectState already holds.
	/// </summary>
	public void CheckObjectStateTexture() {
		if(iSceneControl.GetCurrentViewState() == sceneControl.VIEW_STATES.DEFAULT) {
			tObjectState = tViewIsolated;
		} else if(iSceneControl.GetCurrentViewState() == sceneControl.VIEW_STATES.ISOLATED) {
			tObjectState = tViewNormal;
		}
		
		IsolateRegionButton.texture = tObjectState;
	}
}
