using UnityEngine;

using System;using System.Linq;using System.Text;using System.Collections;public class GUIPlanes : MonoBehaviour
{
	
	/*
	 
		readme:
		
		Manages the display of the different planes in anatomy
		
	*/
	
	// declarations
	private MainCamera camScript;
	private sceneControl iSceneControl;
	private GUIPlanesTxt GUIPlanesTxtScript;
	private int clampValue;
	
	public virtual void  Awake ()
	{
		camScript=(MainCamera)(GameObject.FindWithTag("MainCamera").GetComponent("MainCamera"));
		iSceneControl=(sceneControl)(GameObject.FindWithTag("sceneControl").GetComponent("sceneControl"));
		GUIPlanesTxtScript=(GUIPlanesTxt)(GameObject.Find("GUIPlanesTxt").GetComponent("GUIPlanesTxt"));
	}
	
	public virtual void  Start ()
	{
		clampValue=10;
	}
	
	public virtual void  OnGUI (){
		// only for non android versions
		if(iSceneControl.inAndroid==false)
			if(camScript.currentTarget.tag!="dummy")
				determineCameraPlane();
	}
	
	
	public virtual void  determineCameraPlane (){
		int theAngle1;
		int theAngle2;
		
		// get current yangle and deal it for negative or more than 360 degrees
		if(camScript.GetYRot()>360)
			theAngle1=(int)(camScript.GetYRot()-360);
		else
			if(camScript.GetYRot()<0)
				theAngle1=(int)(camScript.GetYRot()+360);
			else
				theAngle1=(int)camScript.GetYRot();
		
		// get current xangle and deal it for negative or more than 360 degrees
		if(camScript.GetXRot()>360)
			theAngle2=(int)(camScript.GetXRot()-360);
		else
			if(camScript.GetXRot()<0)
				theAngle2=(int)(camScript.GetXRot()+360);
			else
				theAngle2=(int)camScript.GetXRot();
		
		// determine the plane specifically posterior-anterior or lateral-medial
		if(theAngle1<clampValue || theAngle1>360-clampValue) // check posterior or anterior
			if(Mathf.Abs(camScript.currentTarget.position.x)>0.003f) // clamp in case it is 0
				if(camScript.currentTarget.position.x<0) // check for side we are on
				{
					if(Mathf.Abs(90-theAngle2)<clampValue)
						GUIPlanesTxtScript.SetLabel("Lateral");
					else
						GUIPlanesTxtScript.SetLabel(string.Empty);
					
					// The calls run in order and the last match wins, so Medial or Lateral here
					// overrides the blank label set just above.
					if(Mathf.Abs(270-theAngle2)<clampValue)
						GUIPlanesTxtScript.SetLabel("Medial");
					
					HandlePosteriorAnterior(theAngle2,clampValue);
				}
				else
				{
					if(Mathf.Abs(90-theAngle2)<clampValue)
						GUIPlanesTxtScript.SetLabel("Medial");
					else
						GUIPlanesTxtScript.SetLabel(string.Empty);
					
					if(Mathf.Abs(270-theAngle2)<clampValue)
						GUIPlanesTxtScript.SetLabel("Lateral");
					
					HandlePosteriorAnterior(theAngle2,clampValue);
				}
			else
			{
				if(Mathf.Abs(90-theAngle2)<clampValue)
					GUIPlanesTxtScript.SetLabel("Lateral");
				else
					GUIPlanesTxtScript.SetLabel(string.Empty);
					
				if(Mathf.Abs(270-theAngle2)<clampValue)
					GUIPlanesTxtScript.SetLabel("Lateral");
				
				HandlePosteriorAnterior(theAngle2,clampValue);
			}
		else
			GUIPlanesTxtScript.SetLabel(string.Empty);
		
	}
	
	// calculate for posterior and anterior
	public virtual void  HandlePosteriorAnterior (int angle, int clamp){
		// An angle near 360 is near 0 too, so both sides of zero show Anterior.
		if(Mathf.Abs(0-angle)<clamp || Mathf.Abs(360-angle)<clamp)
			GUIPlanesTxtScript.SetLabel("Anterior");
		
		if(Mathf.Abs(180-angle)<clamp)
			GUIPlanesTxtScript.SetLabel("Posterior");
	}
}
