/*
 * Draws one row of a system list with immediate-mode GUI. Row 0 is a header button, and other rows
 * show streaming progress, a load button and a show/hide toggle for the system at index. Clicking
 * load only raises bLoadBtn. The CheckLoadingProgress coroutine, started again on every draw, then
 * loads the level named name additively and updates the matching TrackingControl entry.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
  public class CLoadObjects  {
    public GUIStyles Style;
    public TrackingControl TrackingControl;
    public sceneControl sceneControl;
    public loadingInfo LoadingInfo;
    public Rect rGroup;
    public Rect rLabel;
    public string sLabel;
    public int wProgress;
    public Rect rProgress;
    public bool bLoadBtn;
    public Rect rLoadBtn;
    public string sLoadBtn;
    public bool bDisplayBtn;
    public Rect rDisplayBtn;
    public string sDisplayBtn;
    public bool bLoaded;
    public bool bVisible;
    public int index;
    public string name;
    public Texture2D tProgress;

  public virtual  void Init() {
  Style = UnityEngine.GameObject.Find("GUIStyles").GetComponent<GUIStyles>();
       TrackingControl = UnityEngine.GameObject.Find("TrackingControl").GetComponent<TrackingControl>();
       sceneControl = UnityEngine.GameObject.Find("sceneControl2").GetComponent<sceneControl>();
    }

  public virtual  void DisplaySystemStatus() {

    if(index == 0){
        GUI.BeginGroup(rGroup);
	if(bDisplayBtn){
	sDisplayBtn = string.Empty;
	}
	else
	sDisplayBtn = string.Empty;
	
	if(GUI.Button(rLabel,sLabel)) {
	bDisplayBtn = !bDisplayBtn;
	}
	
	GUI.EndGroup();
	
    }
    else{
    	GUI.BeginGroup(rGroup);
	
	// CheckLoadingProgress is a coroutine, so the scene control runs it.
	sceneControl.StartCoroutine(CheckLoadingProgress());
	
	// wProgress runs from 0 to 210, so the bar grows until the level is streamable; at exactly 200
	// neither the bar nor the load button is drawn.
	if(wProgress > 0 && wProgress < 200)
        GUI.Button(new Rect(0,0,wProgress,20),string.Empty,Style.HierarchyWhiteLabel);
	
        if(wProgress > 200)
        GUI.Label(rLabel,sLabel,Style.Labels);
        else
        GUI.Label(rLabel,sLabel,Style.LabelsBlack);
	
        if(wProgress > 200 && !bLoaded){
        if(GUI.Button(rLoadBtn,sLoadBtn)) {
        // Flags the load for the next coroutine run and marks the row as loaded and shown at once.
        bLoadBtn = true;
	bLoaded = true;
	bDisplayBtn = true;
        sLabel += " " + "(L)";
	}
	}
	if(bLoaded){
        if(GUI.Button(rDisplayBtn,sDisplayBtn)) {
	
	if(bDisplayBtn){
	bDisplayBtn = false;
	// S is the button text while the system is hidden, H while it is visible.
	sDisplayBtn = "S";
	
	//Invisable
	sceneControl.HideSystem(index);
	TrackingControl.Systems[index].isVisible = false;
	}
	 else {
	  
	  bDisplayBtn = true;
	  sDisplayBtn = "H";
	 
	 sceneControl.ShowSystem(index);
	 TrackingControl.Systems[index].isVisible = true;
	 }
	}
	}
    GUI.EndGroup();
    }
  }

public virtual IEnumerator CheckLoadingProgress()  {
float progress = 210;

if(Application.CanStreamedLevelBeLoaded(name)) {
wProgress = (int)(progress);
if(bLoadBtn) { 
// Cleared before the yield so coroutines started by later draws during the load do not load the
// level again.
bLoadBtn = false;
if(!TrackingControl.Systems[index].isLoaded) LoadingInfo.DisplayOn();
if(!TrackingControl.Systems[index].IsLoaded()) {
yield return Application.LoadLevelAdditiveAsync(name);
TrackingControl.Systems[index].SetIsLoaded(true);
TrackingControl.Systems[index].SetIsVisible(true);
if(TrackingControl.Systems[index].isLoaded) LoadingInfo.DisplayOff();
}
}
}
else {
// Scales the 0–1 stream progress to 0–210, e.g. 0.5 gives 105.
wProgress = (int)((Application.GetStreamProgressForLevel(name) * 100 * 2.1f));
}

}

}
