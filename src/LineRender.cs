using UnityEngine;

// Note: this script has to be on an object with
// a camera on it!
[System.Serializable]
public class LineRender : MonoBehaviour
{
	/// <summary>
	/// One material is shared by every LineRender instance and is built on first use.
	/// </summary>
	[System.NonSerialized]
	public static Material lineMaterial;
	public Vector3 origin;
	public MainCamera cam;
	public sceneControl sceneControl;
		
	public virtual void  Start ()
	{
		cam = (MainCamera)GameObject.Find ("MainCamera").GetComponent ("MainCamera");
		// Needs objects named MainCamera and sceneControl2 with those components when Start runs.
		sceneControl = (sceneControl)GameObject.Find ("sceneControl2").GetComponent ("sceneControl");
	}

	// Creates a line material for Unity to use
	public static void  CreateLineMaterial ()
	{
		if (!lineMaterial) {
			lineMaterial = new Material ("Shader \"Lines/Colored Blended\" {" + "SubShader { Pass { " + "    Blend SrcAlpha OneMinusSrcAlpha " + "    ZWrite Off Cull Off Fog { Mode Off } " + "    BindChannels {" + "      Bind \"vertex\", vertex Bind \"color\", color }" + "} } }");
			// Hidden and not saved so it is kept across scene loads and not written into the
			// scene.
			lineMaterial.hideFlags = HideFlags.HideAndDontSave;
			lineMaterial.shader.hideFlags = HideFlags.HideAndDontSave;
		}
	}
	// Will be called after all regular rendering is done
	public virtual void  OnPostRender ()
	{
		// Going to viewport and back yields the target's world position as seen by this camera.
		origin = cam.camera.WorldToViewportPoint(this.sceneControl.ReturnCameraTargetTransform().position);
		Vector3 newOrigin = cam.camera.ViewportToWorldPoint(origin);
		// Apply the line material
		CreateLineMaterial ();
		// The pass must be set before GL.Begin so the blended, unculled shader draws the line.
		lineMaterial.SetPass (0);
		
		GL.Begin (GL.LINES);
		
		GL.Color (new Color (1, 1, 1, 1));
		GL.Vertex3 (newOrigin.x, newOrigin.y, newOrigin.z);
		// Draws a white line from the target 0.5 units up and to the right in world space.
		GL.Vertex3 (newOrigin.x + 0.5f, newOrigin.y + 0.5f, newOrigin.z);
		GL.End ();
	}
}
