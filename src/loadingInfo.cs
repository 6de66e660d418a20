/*
 * Draws a loading notice on each GUI pass while display is true. DisplayOn and DisplayOff switch
 * that flag.
 */
using UnityEngine;

[System.Serializable]
public class loadingInfo {

    public bool display;

    public virtual void Display () {
		
		if(this.display)
		{
			// The group starts 100 pixels left of and above the screen centre, so the 200-wide box
			// is centred horizontally but sits above the middle.
			GUI.BeginGroup(new Rect(Screen.width/2-100 , Screen.height/2-100,200,30));
			GUI.Box( new Rect (0,0,200,30), string.Empty );
			GUI.Label(new Rect(40, 5, 190, 20), "Loading...Please Wait");
			GUI.EndGroup();
		}
	}

    public virtual void DisplayOff () {
		this.display=false;
	}

    public virtual void DisplayOn () {
		this.display=true;
	}

}
