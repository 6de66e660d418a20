/*
 * Shows a draggable 400 by 400 options window, centred on the screen size at the time Init ran.
 * Draw must run on every GUI pass, and it stores the dragged position back into rWindow.
 */
using UnityEngine;

[System.Serializable]
public class COptionsControl {

	public int wWindow;
	public int hWindow;
	public Rect rWindow;
	public bool showWindow;

	public COptionsControl() {

	}

	public virtual void Init () {

		this.wWindow = 400;
		this.hWindow = 400;
		this.rWindow = new Rect (Screen.width / 2 - this.wWindow/ 2, Screen.height / 2 - this.hWindow/ 2, this.wWindow, this.hWindow);
		this.showWindow = false;
	}

	public virtual void Draw () {
		// Window id 0 must not be shared with other GUI.Window calls made in the same pass.
		this.rWindow = GUI.Window (0, this.rWindow, this.doWindow, "Options");

	}

	public virtual void doWindow(int windowID) {
		
		GUI.Label(new Rect (100, 100, 500, 500), "HELLO LABEL");
		GUI.DragWindow(new Rect(0,0,10000,10000));
		
	}
}
