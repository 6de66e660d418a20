using UnityEngine;

using System;using System.Linq;using System.Text;using System.Collections;public class GUIImageControlScript : MonoBehaviour
{

	/*
	 
		readme:
		
		Manages the display of an image with some data
		
	*/

	// declarations
	public Texture2D image;
	public bool show;
	public int _WIDTH_REQUEST;
	public int _HEIGHT_REQUEST;
	
	public virtual void  Awake ()
	{
		// The request width is the screen width at load time, so the server can return an image
		// sized for this device.
		_WIDTH_REQUEST=Screen.width;
		_HEIGHT_REQUEST=Screen.height;
	}
	
	public virtual IEnumerator  Start ()
	{
	string url = "http://viewer-shop.example/layers/wikipedia/fibula/"+_WIDTH_REQUEST;
		WWW www = new WWW(url);
		yield return www;
		
		// show is only raised once the download has finished without error; before that, or after
		// a failed request, OnGUI draws nothing.
		if(www.error==null)
		{
			image = www.texture;
			show=true;
		}
	}
	
	public virtual void  OnGUI ()
	{
		// ScaleToFit keeps the aspect ratio inside the full screen; an aspect of 0 takes the
		// image's own.
		if(show==true)
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), image, ScaleMode.ScaleToFit, true, 0f);
	}
	
	public virtual void  GetImage (){}
	
	public virtual void  Update (){}
}
