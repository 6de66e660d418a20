/*
 * Holds a named button's position, size, two textures and an active flag. The drawing rectangle is
 * built in the constructor from x, y, width and height, and only SetWidth rebuilds it afterwards.
 */
using UnityEngine;

using System;using System.Linq;using System.Text;using System.Collections;using System.Collections.Generic;public class CButton
{
	private int x;private int y;private int width;private int height;
	private Rect rect;
	private string name;
	public Texture2D tex_ON;
	public Texture2D tex_OFF;
	
	private bool active;
	
	public CButton (string Name, int X, int Y, int Width, int Height, Texture2D Tex_ON, Texture2D Tex_OFF, bool Active){
		name=Name;
		x=X;
		y=Y;
		width=Width;
		height=Height;
		tex_ON=Tex_ON;
		tex_OFF=Tex_OFF;
		active=Active;
		rect=new Rect(x, y, width, height);
	}
	
	// Get Functions
	public virtual Rect GetRect (){
		return rect;
	}
	
	public virtual bool IsActive (){
		return active;
	}
	
	// Set Functions
	public virtual void SetActive (bool a){
		active=a;
	}
	
	public virtual string GetName (){
		return name;
	}
	
	public virtual void SetWidth (int val){
		width=val;
		// GetRect returns this stored rectangle, so a width change reaches it only through this
		// method.
		rect=new Rect(x, y, width, height);
	}
}
