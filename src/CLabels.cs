/*
 * Draws a callout for the main camera's current target: a white line from the target to a point
 * offset sideways, and a 200 by 150 box of buttons at the line's far end. DrawLabel runs the steps
 * in a fixed order. Start finds the camera and its target, CalculateLinePositions sets both points
 * and turns rendering on, OnGUI places and draws the box, and OnPostRender issues the GL line.
 * Because Start runs inside DrawLabel, the camera lookup and the size reset repeat on every call.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class CLabels {

    public bool bToRender;
    public Vector3 startPoint;
    public Vector3 endPoint;
    public States InitialState;
    public States CurrentState;
    public float erase;
    public Rect labelRect;
    public int rPosx;
    public int rPosy;
    public int rWidth;
    public int rHeight;
    public Texture2D tGoogle;
    public Texture2D tWikipedia;
    public Texture2D tYouTube;
    public Vector3 origin;
    public Transform target;
    public MainCamera cam;
    public Material lineMaterial;
    public bool Slide;

    public CLabels(){
		this.origin = new Vector3 (0,0,0);
	}

    /// <summary>
    /// The order matters because CalculateLinePositions needs the target from Start, and both the
    /// box and the line read the points it computes.
    /// </summary>
    public virtual void DrawLabel ( Transform currentTarget  ) {
		Start ();
		CalculateLinePositions ();
		OnGUI ();
		OnPostRender ();
		MonitorRectState ();
	}
	
    public virtual void MonitorRectState () {

		if (this.cam.GetXRot () <= 270) {
		} 
		else {

		} 
		if (this.cam.GetXRot () <= 90) {
		}  
		else {
				}
	}

    public virtual void SlideToLeft () {

	}

    /// <summary>
    /// A coroutine that adds five times the frame time to t each frame and eases erase toward 100,
    /// stopping once t reaches 2. Lerp clamps t at 1, so after t passes 1 erase equals 100. At 60
    /// frames per second t grows by about 0.083 a frame, so the loop runs about 24 frames.
    /// </summary>
    public virtual System.Collections.IEnumerator SlideToRight () {
		Debug.Log ("i am in the function");

		var t = 0.0f;

		while (t < 2.0f) {
			t += Time.deltaTime * 5.0f; 
			this.erase = Mathf.Lerp(this.erase, 100, t); 
			Debug.Log(this.erase.ToString());
			yield return null;
				}
	}

    public virtual void OnGUI () {

		if( this.bToRender ) {
			this.RenderLabelRect ();
		}
	}

    /// <summary>
    /// Draws one segment between startPoint and endPoint with GL immediate mode. The material pass
    /// is set first, so the vertices use its alpha blending with depth writes and culling off.
    /// </summary>
    public virtual void OnPostRender () {

		if( this.bToRender ) {
			
			this.CreateLineMaterial();
			
			//SEND GL DRAWING COMMANDS FOR THIS EFFECT
			lineMaterial.SetPass( 0 );
			GL.Begin( GL.LINES );
			GL.Color( new Color( 1f, 1f, 1f, 1f ) ); // white
			GL.Vertex3( this.startPoint.x , this.startPoint.y, this.startPoint.z );
			GL.Vertex3( this.endPoint.x , this.endPoint.y, this.endPoint.z );
			GL.End();
		}
	}

    /// <summary>
    /// Builds the line material from inline shader source only once and reuses it afterwards. The
    /// hide flags keep it out of the hierarchy and out of saved scenes.
    /// </summary>
    public virtual void CreateLineMaterial () {
		if( !lineMaterial ) {
			lineMaterial = new Material("Shader \"Lines/Colored Blended\" {" +
			                            "SubShader { Pass { " +
			                            "    Blend SrcAlpha OneMinusSrcAlpha " +
			                            "    ZWrite Off Cull Off Fog { Mode Off } " +
                                        "    BindChannels {" +
                                        "      Bind \"vertex\", vertex Bind \"color\", color }" +
                                        "} } }"); 
			lineMaterial.hideFlags = HideFlags.HideAndDontSave;
			lineMaterial.shader.hideFlags = HideFlags.HideAndDontSave;
		}
	}

    /// <summary>
    /// Offsets the target one unit sideways to get the end point: to the right when x is zero or
    /// more, to the left otherwise, and a quarter unit up. For example, a target at (-2, 1, 0)
    /// gives an end point of (-3, 1.25, 0).
    /// </summary>
    public virtual void CalculateLinePositions () {

		var cutoff = new Vector3 (0, 0, 0);
		
		if (this.target.position.x >= 0) {
						cutoff = new Vector3 (1f, 0.25f, 0.0f);
				} else {
						cutoff = new Vector3 (-1f, 0.25f, 0.0f);
				}
		
		this.startPoint = this.target.position;
		this.endPoint = cutoff + this.startPoint;
		this.bToRender = true;

	}

    /// <summary>
    /// Recomputes the box position on every GUI pass. The button rects that follow are relative to
    /// the group's top-left corner, not to the screen.
    /// </summary>
    public virtual void RenderLabelRect () {

		this.CalculateRectPosition ();
		
		GUI.BeginGroup(new Rect(this.rPosx,this.rPosy,this.rWidth, this.rHeight));
		GUI.Box( new Rect (0,0,this.rWidth, this.rHeight), string.Empty );
		GUI.Box( new Rect (5,5,this.rWidth - 10, this.rHeight - 10), target.name );
        if (GUI.Button(new Rect (10, 30, 40, 40), "I"))
        {
        }
        if (GUI.Button(new Rect (55, 30, 40, 40), "IR")) Debug.Log("Isolate Region");
        if (GUI.Button(new Rect (105, 30, 40, 40), "Z")) Debug.Log("Zoom in object");

        if (GUI.Button(new Rect(150, 30, 40, 40), "T")) Debug.Log("Make Transparent");

        if (GUI.Button(new Rect(10, 80, 40, 40), this.tGoogle)) Debug.Log("Google");

        if (GUI.Button(new Rect(55, 80, 40, 40), this.tWikipedia)) Debug.Log("Wikipedia");

        if (GUI.Button(new Rect(105, 80, 40, 40), this.tYouTube)) Debug.Log("You Tube");

		GUI.EndGroup ();

    }

    /// <summary>
    /// Requires an object named MainCamera that carries a MainCamera component. The box size is
    /// reset to 200 by 150 here on each call.
    /// </summary>
    public virtual void Start () {

        this.cam = (MainCamera)GameObject.Find("MainCamera").GetComponent("MainCamera");
        this.rWidth = 200;
		this.rHeight = 150;
		this.target = this.cam.currentTarget;
	}

    /// <summary>
    /// When the end point's world x is positive, the box starts at the projected point and extends
    /// right; otherwise it ends at the point, so it sits on the outer side of the line.
    /// </summary>
    public virtual void CalculateRectPosition () {

        var rect = new Vector3(0, 0, 0);
        if (this.endPoint.x > 0)
        {
            rect = Camera.main.WorldToScreenPoint(this.endPoint);
            this.rPosx = (int)rect.x;

        }
        else
        {
            rect = Camera.main.WorldToScreenPoint(this.endPoint);
            this.rPosx = (int)(rect.x - this.rWidth);
        }
        rect = Camera.main.WorldToScreenPoint(this.endPoint);
		// Screen-space y counts up from the bottom while GUI y counts down, so it is flipped, and
		// the box is then lifted by its height to rest above the point. For example, with a screen
		// height of 800 and a projected y of 300, rPosy is 800 - 300 - 150 = 350.
		rect.y = Screen.height - rect.y; 
		this.rPosy = (int)(rect.y - this.rHeight);
    }
}
