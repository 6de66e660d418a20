/*
 * Draws one text line near the top of the screen, centered, while show is raised. SetMessage sets
 * the text and raises the flag; ClearMessage empties the text and lowers it. The position is fixed
 * in Awake from the screen width at that moment.
 */
using UnityEngine;

using System;using System.Linq;using System.Text;using System.Collections;using System.Collections.Generic;public class GUIMessage : MonoBehaviour
{
	
	/*
	 
		readme:
		
		Manages the floating message that should appear in the window
		
	*/
	
	// declarations
	public bool show;
	public string message;
	
	private Vector2 messagePos;
	private Vector2 messageDim;
	private CGUIElement messageRect;
	
	private GUIStyles Style;
	
	public virtual void  Awake ()
	{
		Style=(GUIStyles)(GameObject.Find("GUIStyles").GetComponent("GUIStyles"));
		
		show=false;
		message=string.Empty;
		
		messageDim=new Vector2(250, 20);
        // For example, on a 1024-pixel-wide screen x is 512 - 125 = 387, and y is fixed at 25.
        messagePos=new Vector2((Screen.width/2) - (messageDim.x/2), 25);
		messageRect=new CGUIElement((int)messagePos.x, (int)messagePos.y, (int)messageDim.x, (int)messageDim.y,"Message");
	}
	
	public virtual void  Start (){}
	
	public virtual void  OnGUI (){
		if(show==true)
			DisplayMessage();
	}
	
	public virtual void  DisplayMessage (){
		GUI.Label(messageRect.GetRectangle(), message,Style.LoadingMessage);
		
	}
	
	public virtual void  ClearMessage (){
		message=string.Empty;
		show=false;
	}
	
	public virtual void  SetMessage (string msg){
		message=msg;
		show=true;
	}
}
