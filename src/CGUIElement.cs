/*
 * Stores a GUI element's integer bounds, a Rect built from them, and either a text label or a
 * texture, depending on which constructor is used.
 */
using UnityEngine;
using System;

[System.Serializable]
public class CGUIElement {

	private int X;
	private int Y;
	private int WIDTH;
	private int HEIGHT;
	private Rect Rectangle;
	private Texture2D Texture;
	private string LABEL;

	public CGUIElement ( int x, int y, int width, int height, string label  ) {

		this.X = x;
		this.Y = y;
		this.WIDTH = width;
		this.HEIGHT = height;
		this.Rectangle = new Rect(this.X,this.Y,this.WIDTH,this.HEIGHT);
		this.LABEL = label;
	}

	/// <summary>
	/// In this texture variant LABEL stays null, so GetLabel returns null for elements built this
	/// way, just as Texture stays null in the label variant.
	/// </summary>
	public CGUIElement ( int x, int y, int width, int height, Texture2D tex  ) {

		this.X = x;
		this.Y = y;
		this.WIDTH = width;
		this.HEIGHT = height;
		this.Rectangle = new Rect(this.X,this.Y,this.WIDTH,this.HEIGHT);
		this.Texture = tex;
	}
	
	public virtual int GetX () {
		return this.X;
	}

	public virtual int GetY () {
		return this.Y;
	}

	public virtual int GetWidth () {
		return this.WIDTH;
	}

	public virtual int GetHeight () {
		return this.HEIGHT;
	}

	public virtual Rect GetRectangle () {
		return this.Rectangle;
	}

	public virtual string GetLabel () {
		return this.LABEL;
	}

	/// <summary>
	/// These single-value setters change only the integer fields, and the Rect made at construction
	/// stays as it was until SetRectangle is called.
	/// </summary>
	public virtual void SetX ( int x  ) {
		this.X = x;
	}

	public virtual void SetY ( int y  ) {
		this.Y = y;
	}

	public virtual void SetWidth ( int w  ) {
		this.WIDTH = w;
	}

	public virtual void SetHeight ( int h  ) {
		this.HEIGHT = h;
	}

	/// <summary>
	/// Replaces only the Rect, so GetX, GetY, GetWidth and GetHeight keep returning the old values.
	/// </summary>
	public virtual void SetRectangle ( int x, int y, int w, int h  ) {
		this.Rectangle = new Rect(x,y,w,h);
	}

	public virtual void SetLabel ( string label  ) {
		this.LABEL = label;
	}
}
