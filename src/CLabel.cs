/*
 * Holds a label's world-space end points, their screen projections, a name and a float rectangle,
 * which GetRectangle rebuilds on each call.
 */
using UnityEngine;
using System;

[System.Serializable]
public class CLabel {

	public Vector3 startPoint;
	public Vector3 endPoint;
	public Vector3 pStartScreen;
	public Vector3 pEndScreen;
	public float rPosX;
	public float rPosY;
	public float rWidth;
	public float rHeight;
	public string sName;
	
	public CLabel ( float width, float height  ) {

		this.rWidth = width;
		this.rHeight = height;
	}

	/// <summary>
	/// Leaves the width and height at zero until Init sets them to 230 by 30.
	/// </summary>
	public CLabel () {

	}

	public virtual void Init () {
		this.rWidth = 230;
		this.rHeight = 30;
	}

	public virtual Rect GetRectangle () {

		return new Rect (this.rPosX, this.rPosY, this.rWidth, this.rHeight);
	}

	/// <summary>
	/// The int getters truncate toward zero, so an rPosX of 12.7 gives 12 and one of -3.9 gives -3.
	/// </summary>
	public virtual int GetX () {
		return (int)this.rPosX;
	}

	public virtual int GetY () {
		return (int)this.rPosY;
	}

	public virtual int GetWidth () {
		return (int)this.rWidth;
	}

	public virtual int GetHeight () {
		return (int)this.rHeight;
	}
}
