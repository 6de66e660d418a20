/*
 * Outside Android builds, draws a plane label at the bottom right beside a hide/show toggle. Each
 * OnGUI pass measures the current text and moves the label to sit left of the button. It then
 * draws the toggle and, while active, the label. Other scripts change the text through SetLabel.
 */
using UnityEngine;

using System; using System.Linq; using System.Text; using System.Collections;public class GUIPlanesTxt : MonoBehaviour
{
	
	/*
	 
		readme:
		
		Manages the Plane Labels
		
	*/
	
	// declarations
	private GUIStyles Style;
	private sceneControl iSceneControl;
	
	public CGUIElement PlaneLabel;
	public CGUIElement HideButton;
	public Texture2D tHideButtonShow;
    public Texture2D tHideButtonHide;
	public Texture2D tHideButton;
	private bool isActive;
	private int pad;
	
	public virtual void  Awake ()
	{
		Style=(GUIStyles)(GameObject.Find("GUIStyles").GetComponent("GUIStyles"));
		iSceneControl=(sceneControl)(GameObject.FindWithTag("sceneControl").GetComponent("sceneControl"));
		
		isActive=true;
		pad=5;
	}
	
	public virtual void  Start ()
	{
		// Width starts at 0; CalculateStringWidth fills it in on every OnGUI call.
		PlaneLabel=new CGUIElement(0, (Screen.height-25), 0, 20, "Anatomical terms of location");
		// Only this element's width of 20 is read, by CalculateStringWidth; the button itself is
		// drawn from a literal rectangle in OnGUI.
		HideButton=new CGUIElement((Screen.width-25), (Screen.height-25), 20, 20, "Hide Button");
	}
	
	public virtual void  OnGUI (){
		// dont calculate if on android
		if(iSceneControl.inAndroid==false)
		{
			CalculateStringWidth();
			
			// update rect
			PlaneLabel.SetRectangle(PlaneLabel.GetX(), Screen.height-25, PlaneLabel.GetWidth(), PlaneLabel.GetHeight());
			
			// hide button
			if(GUI.Button(new Rect(Screen.width-25, Screen.height-25, 20, 20), tHideButton, Style.Buttons))
			{
				isActive=!isActive;
				if(isActive==true){
					tHideButton=tHideButtonHide;
				}
				else
					tHideButton=tHideButtonShow;
			}
			
			if(isActive==true)
				GUI.Label(PlaneLabel.GetRectangle(), PlaneLabel.GetLabel(), Style.PlaneSystemLabel);
		}	
	}
	
	// calculate necessary strings for messages
	public virtual void  CalculateStringWidth (){
		GUIContent content;
		Vector2 tVector;
		
		content=new GUIContent(PlaneLabel.GetLabel());
		tVector=Style.PlaneSystemLabel.CalcSize(content);
		PlaneLabel.SetWidth((int)tVector.x);
		// For example, a 1024 screen, 150-pixel text, 20-pixel button and pad 5 give x = 1024 - 10
		// - 150 - 20 = 844.
		PlaneLabel.SetX(Screen.width-(2*pad)-PlaneLabel.GetWidth()-HideButton.GetWidth());
	}
	
	// set the value of the label
	public virtual void  SetLabel (string label){
		PlaneLabel.SetLabel(label);
	}
}
