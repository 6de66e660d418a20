/*
 * Runs after the camera it is attached to finishes rendering. It builds an alpha-blended,
 * depth-write-free line material once, activates its first pass, and calls RenderCorners when
 * bEnableBBRender is set.
 */
using UnityEngine;

public class RenderBB : MonoBehaviour {
	public sceneControl sceneControl;
	
	public bool bEnableBBRender;
	
	public Material lineMaterial;
	public float offset;
	
	public RenderBB () {
		// This offset default holds until a serialized inspector value replaces it.
		offset = 0.03f;
	}
	
	void Awake () {
		sceneControl = (sceneControl) GameObject.FindWithTag("sceneControl").GetComponent("sceneControl");
	}
	
	// Will be called after all regular rendering is done - Unity Scripting Reference
	void OnPostRender () {
		CreateLineMaterial();
		
	    // set the current material
	    lineMaterial.SetPass( 0 );
				
		if(bEnableBBRender) {
			RenderCorners();
		}
	}
	
	private void RenderCorners() {
    }
	
	private void RenderBox(){
    }
	
	private void CreateLineMaterial() {
		// The material is created only on the first call, so repeated OnPostRender calls reuse it.
		if( !lineMaterial ) {
			lineMaterial = new Material(
				"Shader \"Lines/Colored Blended\" {" +
				"SubShader { Pass { " +
				"    Blend SrcAlpha OneMinusSrcAlpha " +
				"    ZWrite Off Cull Off Fog { Mode Off } " +
				"    BindChannels {" +
				"      Bind \"vertex\", vertex Bind \"color\", color }" +
				"} } }" );
			// HideAndDontSave keeps the generated material and shader out of the hierarchy and the
			// saved scene.
			lineMaterial.hideFlags = HideFlags.HideAndDontSave;
			lineMaterial.shader.hideFlags = HideFlags.HideAndDontSave;
		}
	}
}
