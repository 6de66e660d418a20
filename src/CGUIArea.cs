/*
 * Holds a screen panel's position and size as integer fields, plus a cached Rect built from them.
 * Init sets up a 230-pixel-wide column at the origin that spans the screen height. SetX and SetY
 * change only the integer fields, so the Rect moves only after UpdateRectangle or UpdateHeight
 * rebuilds it.
 */
using UnityEngine;
using System;

[System.Serializable]
public class CGUIArea {

	public Rect Rectangle;
	public int W;
	public int H;
	public int x;
	public int y;
	public bool visible;

	/// <summary>
	/// The shared instance is created when the class loads, and its fields stay at their defaults
	/// until Init is called on it.
	/// </summary>
	[NonSerializedAttribute()]
	private static CGUIArea Instance = new CGUIArea();

	public virtual void Init () {
		W = 230;
		H = Screen.height;
		x = 0;
		y = 0;
		Rectangle = new Rect(x,y,W,H);
		visible = true;
	}

	public static CGUIArea GetInstance () {
		return Instance;
	}

	/// <summary>
	/// Uses the current screen height for the Rect but leaves H unchanged, so GetHeight can differ
	/// from the Rect's height afterwards.
	/// </summary>
	public virtual void UpdateRectangle () {
		this.Rectangle = new Rect(this.GetX(),this.GetY(),this.GetWidth(),Screen.height);
	}

	public virtual void UpdateHeight () {
		this.H = Screen.height;
		this.Rectangle = new Rect(this.GetX(),this.GetY(),this.GetWidth(),this.H);
	}

	public virtual Rect GetRectangle () {
		return this.Rectangle;
	}

	public virtual int GetWidth () {
		return this.W;
	}

	public virtual int GetHeight () {
		return this.H;
	}

	public virtual int GetX () {
		return this.x;
	}

	public virtual int GetY () {
		return this.y;
	}

	public virtual void SetX ( int value  ) {
		this.x = value;
	}

	public virtual void SetY ( int value  ) {
		this.y = value;
	}

}
