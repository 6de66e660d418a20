/*
 * Shows the main camera's current target name in a 30-pixel bar placed to the right of an area
 * hWidth wide and ending just above hHeight.
 */
using UnityEngine;

[System.Serializable]
public class CPathControl {

public MainCamera camScript;
public int pWidth;
public int pHeight;
public int xPos;
public int yPos;
public Rect pRect;
public int pad;

	public CPathControl() {
		this.pad = 5;
	}

	/// <summary>
	/// For example, hHeight 600, hWidth 230 and WRect 1000 give a bar 760 wide at (235, 565).
	/// Requires an object named MainCamera that carries a MainCamera component.
	/// </summary>
	public virtual void Init ( int hHeight, int hWidth, int WRect ) {
		this.camScript = (MainCamera)GameObject.Find("MainCamera").GetComponent("MainCamera");
		this.pWidth = WRect - hWidth - 2 * this.pad;
		this.pHeight = 30;
		this.xPos = hWidth + this.pad;
		this.yPos = hHeight - this.pHeight - this.pad;
		this.pRect = new Rect(this.xPos, this.yPos, this.pWidth, this.pHeight);
	}

	public virtual int GetYPos () {
		return this.yPos;
	}

	public virtual void Draw () {
		GUI.Label(new Rect ((this.xPos + this.pad), (this.yPos + this.pad), this.pWidth, this.pHeight), this.camScript.currentTarget.name);
	}
}
