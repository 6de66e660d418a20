/*
 * Outside Android builds, shows the control hints as a right-aligned label at the top of the
 * screen beside a hide/show toggle. Start places the toggle 25 pixels from the right edge, or 50
 * in standalone builds. Each OnGUI pass re-measures the text, repositions the label and draws the
 * toggle. While active, it also draws the label. SetLabel replaces the text.
 */
using UnityEngine;

using System; using System.Linq; using System.Text; using System.Collections;public class HelpSystemScript : MonoBehaviour
{
	/*
	 
		readme:
		
		Manages the Help Tooltip at the top of a scene
		
	*/
	
	// declarations
	// private declarations
	private GUIStyles Style;
	private sceneControl sceneControl;
	private int pad;
	
	// public declarations
	public CGUIElement HelpLabel;
	
	private int GUIPanelWidth;
	public CGUIElement HideButton;
	public Texture2D tHideButtonShow;
    public Texture2D tHideButtonHide;
	public Texture2D tHideButton;
	private bool isActive;
	
	public virtual void  Awake ()
	{
		Style=(GUIStyles)(GameObject.Find("GUIStyles").GetComponent("GUIStyles"));
		sceneControl=(sceneControl)(GameObject.FindWithTag("sceneControl").GetComponent("sceneControl"));
		
		pad=5;
		isActive=true;
	}
	
	public virtual void  Start ()
	{
	// In Android builds neither element is created, and OnGUI never reads them because it checks
	// the same flag.
	if(sceneControl.inAndroid==false)
			if(sceneControl.InStandalone()==false)
			{
				// Only this element's width of 20 is read, by CalculateStringWidth; the toggle
				// itself is drawn from a literal rectangle in OnGUI.
				HideButton=new CGUIElement((Screen.width-25), 5, 20, 20, "Hide Button");
				
				// set dummy content in string
				HelpLabel=new CGUIElement(0, 5, 0, 20, "RMB + Rotate Mouse - Orbit Camera, LMB + Mouse Up/Down - Zoom In/Out, Mouse Scroll - Hide/Show Objects");
			}
			else
			{
				HideButton=new CGUIElement((Screen.width-50), 5, 20, 20, "Hide Button");
				
				// set dummy content in string
				HelpLabel=new CGUIElement(0, 5, 0, 20, "RMB + Rotate Mouse - Orbit Camera, LMB + Mouse Up/Down - Zoom In/Out, Mouse Scroll - Hide/Show Objects");
			}
	}
	
	public virtual void  OnGUI (){
		if(sceneControl.inAndroid==false)
		{		
			CalculateStringWidth();
			
			// update rect
		    HelpLabel.SetRectangle(HelpLabel.GetX(), 5, HelpLabel.GetWidth(), HelpLabel.GetHeight());
			
			// hide button
			if(sceneControl.InStandalone()==false)
			{
				if(GUI.Button(new Rect(Screen.width-25, 5, 20, 20), tHideButton, Style.Buttons))
				{
					isActive=!isActive;
					if(isActive==true)
					{
						tHideButton=tHideButtonHide;
					}
					else
						tHideButton=tHideButtonShow;
				}
			} else {
				if(GUI.Button (new Rect (Screen.width - 50, 5, 20, 20), tHideButton, Style.Buttons)) {
					isActive = !isActive;
					if (isActive)
						tHideButton = tHideButtonHide;
					else
						tHideButton = tHideButtonShow;
				}
			}
			
			if(isActive==true)
				GUI.Label(HelpLabel.GetRectangle(), HelpLabel.GetLabel(), Style.HelperSystemLabel);
		}
	}
	
	// calculate necessary strings for messages
	public virtual void  CalculateStringWidth (){
		GUIContent content;
		Vector2 tVector;
		
		content=new GUIContent(HelpLabel.GetLabel());
		tVector=Style.HelperSystemLabel.CalcSize(content);
		HelpLabel.SetWidth((int)tVector.x);
		
		if(sceneControl.InStandalone()==false)
		HelpLabel.SetX(Screen.width-(2*pad)-HelpLabel.GetWidth()-HideButton.GetWidth());
		else
		HelpLabel.SetX(Screen.width-(6*pad)-HelpLabel.GetWidth()-HideButton.GetWidth());
	}
	
	// set the value of the label
	public virtual void  SetLabel (string label){
		HelpLabel.SetLabel(label);
	}
}
