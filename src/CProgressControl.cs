/*
 * Draws a loading-progress caption in a 400 by 30 area whose right edge sits one pad inside WRect
 * and whose bottom sits one pad above pYPos.
 */
using UnityEngine;

[System.Serializable]
public class CProgressControl {

	public int xPos;
	public int yPos;
	public int pcWidth;
	public int pcHeight;
	public Rect pcRect;
	public int pad;
	
	public CProgressControl() {
		this.pad = 5;
	}

	/// <summary>
	/// For example, pYPos 565 and WRect 1000 place the area at (595, 530).
	/// </summary>
	public virtual void Init ( int pYPos, int WRect ) {
		
		this.pcWidth = 400;
		this.pcHeight = 30;
		this.xPos = WRect - this.pad - this.pcWidth;
		this.yPos = pYPos - this.pad - this.pcHeight;
		this.pcRect = new Rect(this.xPos, this.yPos, this.pcWidth, this.pcHeight);
	}

	public virtual void Draw () {
		GUI.Label(new Rect (this.xPos + this.pad, this.yPos + this.pad, this.pcWidth / 2, this.pcHeight), "Loading Progress: ");
	}
}
