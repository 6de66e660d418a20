/*
 * Shows a panel of reference text for the object the main camera targets, but only while the menu
 * is in the data state. LateUpdate copies the menu state into dataActive and turns one-finger
 * drags into scroll offset. OnGUI then draws either the landscape panel in the right third of the
 * screen or the portrait panel in the bottom third. The text comes from SearchObjectInData and is
 * measured by CalculateHeightOfScrollableArea. Both run only when isInitDone is false, which
 * happens when the target's name changes or SetIsInitDone(false) is called.
 */
using System;
using UnityEngine;

[System.Serializable]
    public class AndroidGUI_DataScript : MonoBehaviour
{
	
	public  bool  includeInBuild ;
	
	private  MainCamera iCamScript;
	
	private  sceneControl iSceneControl ;
	
	private  TrackingControl iTrackingControl ;
	
	private  GUIStyles iGUIStyles ;
	
	private  AndroidGUI_MenuScript iMenu ;
	
	private  GameObject iMover;

	/// <summary>
	/// Set from the menu state at the end of every LateUpdate. It gates drawing in OnGUI and drag
	/// scrolling.
	/// </summary>
	private  bool  dataActive ;

	[UnityEngine.HideInInspector]
	public Vector2 scrollViewVector;

	[UnityEngine.HideInInspector]
	public int heightOfScrolalbleArea;	
	
	/// <summary>
	/// Fixed at 5 in Start; every rectangle below is derived from it.
	/// </summary>
	private int Padding;
	
	private UnityEngine.Rect GUIDataGroupRect;
	private UnityEngine.Rect GUIDataTitleLabelRect;
	private UnityEngine.Rect GUIWikiLinkRect;
	private UnityEngine.Rect GUIDataTextRect;
	private UnityEngine.Rect ScrollNotificationLabel;
	private UnityEngine.Rect ScrollAreaRect;
	
	/// <summary>
	/// Used as the content width of the scroll view; CalculateHeightOfScrollableArea narrows it
	/// when the text scrolls.
	/// </summary>
	private int dataWidthArea;
		
	private bool isScrollable;

	public UnityEngine.TextAsset skeletalSystemTextData;
	
	public UnityEngine.TextAsset muscularSystemTextData;
	
	public UnityEngine.TextAsset urinarySystemTextData;
	
	public UnityEngine.TextAsset digestiveSystemTextData;
	
	public UnityEngine.TextAsset reproductiveSystemTextData;
	
	public UnityEngine.TextAsset respiratorySystemTextData;
	
	public UnityEngine.TextAsset circulatorySystemTextData;
	
	/// <summary>
	/// Holds the object whose text is loaded. After each draw it is compared by name with the
	/// camera target to detect a change.
	/// </summary>
	private Transform currentSelection;
	
	private string objectData;
	
	private string objectWikiLink;
	
	/// <summary>
	/// False means objectData must be looked up and measured again on the next draw.
	/// </summary>
	private bool isInitDone;
	
	public AndroidGUI_DataScript (){
		scrollViewVector = new Vector2();
	}
	
	/// <summary>
	/// The group, title and scroll rectangles are computed once from the screen size here. Later
	/// orientation or resolution changes do not recompute them.
	/// </summary>
	public virtual void  Start (){
		iCamScript = GameObject.FindWithTag("MainCamera").GetComponent<MainCamera>();
		iGUIStyles= GameObject.Find("GUIStyles").GetComponent<GUIStyles>();
		iMenu = GameObject.Find("AndroidGUI_Menu").GetComponent<AndroidGUI_MenuScript>();
		iSceneControl = GameObject.FindWithTag("sceneControl").GetComponent<sceneControl>();

		Padding = 5;		
		// When both flags hold, the landscape scroll area ends 40 pixels short instead of 20. The
		// portrait layout is the same in both branches.
		if(iSceneControl.phoneDetected && iSceneControl.adsEdition)
		{
			// Integer division sets the width. For example, on a 1280x720 screen the group starts
			// at x 1280-426=854 and is 421 wide and 710 tall.
			GUIDataGroupRect = new UnityEngine.Rect(Screen.width-Screen.width/3,Padding,Screen.width/3-Padding,Screen.height-2*Padding);
			ScrollNotificationLabel = new UnityEngine.Rect(Screen.width-30-Padding,Screen.height-30-Padding,30,30);
			ScrollAreaRect = new UnityEngine.Rect(Padding,Padding+60+2*Padding,(Screen.width/3)-(3*Padding),Screen.height-5 - (Padding+60+2*Padding)-40);
			if(iSceneControl.inPortrait)
			{
				GUIDataGroupRect = new UnityEngine.Rect(Padding+1,Screen.height-Screen.height/3,Screen.width-(2*Padding)-1,Screen.height/3);
				ScrollNotificationLabel = new UnityEngine.Rect(Screen.width-30-Padding,Screen.height-30-Padding,30,30);
				// The scroll area height is a third of the screen minus 55. On a 1920-high
				// portrait screen that is 640-55=585.
				ScrollAreaRect = new UnityEngine.Rect(Padding,Padding+40,(Screen.width)-(2*Padding)-13,((Screen.height/3)-55));
			}
		}
		else
		{
			if(iSceneControl.inPortrait)
			{
				GUIDataGroupRect = new UnityEngine.Rect(Padding+1,Screen.height-Screen.height/3,Screen.width-(2*Padding)-1,Screen.height/3);
				ScrollNotificationLabel = new UnityEngine.Rect(Screen.width-30-Padding,Screen.height-30-Padding,30,30);
				ScrollAreaRect = new UnityEngine.Rect(Padding,Padding+40,(Screen.width)-(2*Padding)-13,((Screen.height/3)-55));
			}
			else
			{
				GUIDataGroupRect = new UnityEngine.Rect(Screen.width-Screen.width/3,Padding,Screen.width/3-Padding,Screen.height-2*Padding);
				ScrollNotificationLabel = new UnityEngine.Rect(Screen.width-30-Padding,Screen.height-30-Padding,30,30);
				ScrollAreaRect = new UnityEngine.Rect(Padding,Padding+60+2*Padding,(Screen.width/3)-(3*Padding),Screen.height-5 - (Padding+60+2*Padding)-20);
			}
		}
		if(iSceneControl.inPortrait)
		{
			GUIDataTitleLabelRect = new UnityEngine.Rect(Padding,Padding,Screen.width-(2*Padding),30);
			GUIWikiLinkRect = new UnityEngine.Rect(Padding,Padding+30+Padding,Screen.width-(4*Padding),30);
			GUIDataTextRect = new UnityEngine.Rect(Padding,Padding+40,Screen.width-(2*Padding),(Screen.height/3)-Padding);
			dataWidthArea = Screen.width-(2*Padding);
		}
		else
		{
			GUIDataTitleLabelRect = new UnityEngine.Rect(Padding,Padding,(Screen.width/3)-(3*Padding),30);
			GUIWikiLinkRect = new UnityEngine.Rect(Padding,Padding+30+Padding,(Screen.width/3)-(3*Padding),30);
			GUIDataTextRect = new UnityEngine.Rect(Padding,Padding+60+2*Padding,(Screen.width/3)-(3*Padding), Screen.height-5 - (Padding+60+2*Padding));
			dataWidthArea = (Screen.width/3)-(3*Padding);
		}

		
		// Clearing the flag makes the first Display or DisplayPortrait call load the text.
		isInitDone = false;
		isScrollable = false;
		currentSelection = iCamScript.currentTarget;
		objectData = string.Empty;
		
		scrollViewVector = Vector2.zero;
		
		heightOfScrolalbleArea = 0;
	}

	
	public virtual void  Display (){
		// While the camera rotates or pans nothing is drawn, and no target-change check runs
		// either.
		if(!iCamScript.cameraRotationStarted && !iCamScript.inPan)
		{
			if(!isInitDone)
			{
				if(currentSelection == null)
					currentSelection = iCamScript.currentTarget;
				
				// An object named Center means no real selection, so a prompt is shown and the
				// height is not remeasured.
				if(currentSelection.name!="Center")
				{
					objectData = SearchObjectInData(currentSelection);
					CalculateHeightOfScrollableArea();
				}
				else
					objectData = "Select an object first...";
			}
			
			// The flag is set even on the prompt path, so the prompt stays until the target's name
			// changes.
			isInitDone = true;
			GUI.BeginGroup(GUIDataGroupRect);
			
			GUI.Label(GUIDataTitleLabelRect,"Gray's Anatomy/Wikipedia",iGUIStyles.ANDROID_SYSTEMS_TITLE);
			GUI.Label(GUIWikiLinkRect,iCamScript.currentTarget.name,iGUIStyles.ANDROID_OBJECT_DATA_LABEL);
			
			// The content rect starts at (5,75), the same origin as GUIDataTextRect in landscape,
			// so the label lines up with the top of the scrollable content.
			scrollViewVector = GUI.BeginScrollView(ScrollAreaRect, scrollViewVector, new UnityEngine.Rect(Padding,Padding+60+2*Padding,dataWidthArea,heightOfScrolalbleArea));	
			GUI.Label(GUIDataTextRect,objectData,iGUIStyles.ANDROID_OBJECT_DATA);		
			GUI.EndScrollView();
			
			
			GUI.EndGroup();

			// The comparison is by name, so switching to another object with the same name does
			// not reload. A difference clears isInitDone so the next OnGUI call reloads.
			if(currentSelection.name!=iCamScript.currentTarget.name)
			{					
				currentSelection = iCamScript.currentTarget;
				isInitDone = false;
			}
		}
	}
	
	public virtual void  DisplayPortrait (){
		if(!iCamScript.cameraRotationStarted && !iCamScript.inPan)
		{
			if(!isInitDone)
			{
				if(currentSelection == null)
					currentSelection = iCamScript.currentTarget;
				
				if(currentSelection.name!="Center")
				{
					objectData = SearchObjectInData(currentSelection);
					CalculateHeightOfScrollableArea();
				}
				else
					objectData = "Select an object first...";
			}
			
			isInitDone = true;
			GUI.BeginGroup(GUIDataGroupRect);
			
			// A background box fills the group before the title and text are drawn over it.
			GUI.Box(new UnityEngine.Rect(0,0,Screen.width-(2*Padding)-2,(Screen.height/3)-Padding),string.Empty);
			GUI.Label(new UnityEngine.Rect(Padding,Padding,Screen.width-22,40),iCamScript.currentTarget.name+" - Gray's Anatomy / Wikipedia",iGUIStyles.ANDROID_OBJECT_DATA_LABEL);
			
			// In portrait the content starts at (5,20) and is 20 pixels narrower than
			// dataWidthArea.
			scrollViewVector = GUI.BeginScrollView(ScrollAreaRect, scrollViewVector, new UnityEngine.Rect(Padding,Padding+2*Padding+30,dataWidthArea-20,heightOfScrolalbleArea));	
			GUI.Label(GUIDataTextRect,objectData,iGUIStyles.ANDROID_OBJECT_DATA);		
			GUI.EndScrollView();
			
			
			GUI.EndGroup();
			if(currentSelection.name!=iCamScript.currentTarget.name)
			{					
				currentSelection = iCamScript.currentTarget;
				isInitDone = false;
			}
		}
	}
	
	/// <summary>
	/// Measures objectData with the ANDROID_OBJECT_DATA style at a width 40 pixels (portrait) or 30
	/// pixels (landscape) narrower than the view. It then sets isScrollable and resizes
	/// GUIDataTextRect, and in most branches dataWidthArea, to the measured height. objectData must
	/// be set before calling.
	/// </summary>
	public virtual void  CalculateHeightOfScrollableArea (){
		heightOfScrolalbleArea = 0;

		if(iSceneControl.inPortrait)
			heightOfScrolalbleArea = (int)iGUIStyles.ANDROID_OBJECT_DATA.CalcHeight(new GUIContent(objectData), Screen.width-(2*Padding)-40);
		else
			heightOfScrolalbleArea = (int)iGUIStyles.ANDROID_OBJECT_DATA.CalcHeight(new GUIContent(objectData), (Screen.width/3)-(3*Padding)-30);
		
		
		if(iSceneControl.inPortrait)
		{
			// The portrait threshold is a third of the screen height; for example 1920/3=640
			// pixels.
			if(heightOfScrolalbleArea >= Screen.height/3) 
			{
				isScrollable = true;
				if(iSceneControl.inPortrait)
				{
					GUIDataTextRect = new UnityEngine.Rect(Padding,Padding+35,(Screen.width)-(2*Padding)-30, heightOfScrolalbleArea);	
					dataWidthArea = (Screen.width)-(2*Padding)-45;
				}
				else
				{
					GUIDataTextRect = new UnityEngine.Rect(Padding,60+2*Padding+Padding,(Screen.width/3)-(3*Padding)-25, heightOfScrolalbleArea);	
					dataWidthArea = (Screen.width/3)-(3*Padding)-30;
				}
			}
			else
			{
				isScrollable = false;
				if(iSceneControl.inPortrait)
				{
					GUIDataTextRect = new UnityEngine.Rect(Padding,Padding+35,(Screen.width)-(2*Padding), heightOfScrolalbleArea);	
					dataWidthArea = (Screen.width)-(2*Padding);
				}
				else
				{
					GUIDataTextRect = new UnityEngine.Rect(Padding,Padding+60+2*Padding,(Screen.width/3)-(3*Padding), heightOfScrolalbleArea);	
					dataWidthArea = (Screen.width/3)-(3*Padding)-30;
				}
			}
		}
		else
		{
			// The landscape threshold is the screen height minus 80; for example 720-80=640
			// pixels. When scrolling, the text is made 25 pixels narrower.
			if(heightOfScrolalbleArea >= Screen.height - 5 - (Padding+60+2*Padding)) 
			{
				isScrollable = true;
				GUIDataTextRect = new UnityEngine.Rect(Padding,60+2*Padding+Padding,(Screen.width/3)-(3*Padding)-25, heightOfScrolalbleArea);	
				dataWidthArea = (Screen.width/3)-(3*Padding)-30;
			}
			else
			{
				isScrollable = false;
				GUIDataTextRect = new UnityEngine.Rect(Padding,Padding+60+2*Padding,(Screen.width/3)-(3*Padding), heightOfScrolalbleArea);	
			}
		}
	}
	
	/// <summary>
	/// Chooses the text file by the object's tag. An unmatched tag leaves lines null, so the loop
	/// is skipped and "No data found" is returned. The name match uses currentSelection, which is
	/// what both callers pass in.
	/// </summary>
	public virtual string  SearchObjectInData ( Transform @object  ){
		this.objectWikiLink = string.Empty;	
		string fileData=null;
		string[] lines=null;
		bool objectFound=false;
		if(@object.tag == "skeletalSystem")
		{
			lines = skeletalSystemTextData.text.Split('\n');
		}
		else if(@object.tag == "muscularSystem")
		{
			lines = muscularSystemTextData.text.Split('\n');
		}
		else if(@object.tag == "urinarySystem")
		{
			lines = urinarySystemTextData.text.Split('\n');
		}
		else if(@object.tag == "digestiveSystem")
		{
			lines = digestiveSystemTextData.text.Split('\n');
		}
		else if(@object.tag == "reproductiveSystem")
		{
			lines = reproductiveSystemTextData.text.Split('\n');
		}
		else if(@object.tag == "respiratorySystem")
		{
			lines = respiratorySystemTextData.text.Split('\n');
		}
		else if(@object.tag == "cirkulatorySystem")
		{
			lines = circulatorySystemTextData.text.Split('\n');
		}		
		for (int i = 0 ; lines != null && i < lines.Length ; i++)
		{
			// Only a line that starts with the name matches, and the first such line wins. A name
			// like "Arm" would therefore match an earlier line starting with "Armpit".
			if(lines[i].Contains(currentSelection.name) && lines[i].IndexOf(currentSelection.name)==0)
			{
				// Each line is read as name_text. Only the part between the first and second
				// underscore is kept, so a matching line needs at least one underscore.
				string[] text = lines[i].Split('_');
				fileData = text[1];
				fileData = fileData.Replace("$$","\n");
				objectFound = true;
				break;
			}
		}
		
		// An entry with empty text also yields "No data found".
		if(!objectFound || fileData == string.Empty)
			return "No data found";
		else
			return fileData;
	}
	
	public virtual void  LateUpdate (){
		// Scrolling uses the previous frame's dataActive, because the flag is refreshed below. A
		// 10-pixel upward drag lowers scrollViewVector.y by 40.
		if(dataActive && Input.touchCount==1)
		{
			if(Input.GetTouch(0).phase == TouchPhase.Moved && iCamScript.cameraRotationStarted==false)
			{
				scrollViewVector.y =scrollViewVector.y - Input.GetTouch(0).deltaPosition.y*4;
			}
			
		}

		// The enum value is cast to int to compare with GetCurrentAppState's return value.
		if(iMenu.GetCurrentAppState()==(int)appState.data)
			dataActive = true;
		else
			dataActive = false;
	}

	public virtual void  OnGUI (){
		if(dataActive)
		{
			// The layout is chosen on each OnGUI call from the current inPortrait flag.
			if(iSceneControl.inPortrait)
				DisplayPortrait();
			else
				Display();

		}
	}

	public virtual int  GetScrollableHeight (){
		return heightOfScrolalbleArea;
	}
	
	public virtual bool  IsScrollable (){
		return isScrollable;
	}

	/// <summary>
	/// Passing false forces the text to be looked up and measured again on the next draw.
	/// </summary>
	public virtual void  SetIsInitDone ( bool  state  ){
		isInitDone = state;
	}
}
