/*
 * Holds an object's highlight state. Start sets full alpha, clears highlighted and turnInvisible,
 * and finds the scene controller by tag. It then sets solid as the current state and transparent
 * as the next one. The component disables itself when its renderer leaves every camera's view and
 * re-enables when it is seen again.
 */
using UnityEngine;

public class Highlight : MonoBehaviour {
	public sceneControl sceneControl;
	
	[HideInInspector] public bool bEnableRender;
	
	[HideInInspector] public objectState currentObjectState;
	[HideInInspector] public objectState nextObjectState;
	
	[HideInInspector] public float AlphaValue;
	[HideInInspector] public bool highlighted;
	[HideInInspector] public bool hidden;
	[HideInInspector] public bool turnInvisible;
	
	[HideInInspector] public bool isolateRestriction;
	
	public Material ObjectMaterial;
	
	void Start () {
		AlphaValue = 1.0f;
		highlighted = false;
		turnInvisible = false;
	 	sceneControl = (sceneControl) GameObject.FindWithTag("sceneControl").GetComponent("sceneControl");
		
		// Set first state the object is supposed to be in
		currentObjectState = objectState.solid;
		nextObjectState = objectState.transparent;
		
		// The renderer keeps its existing material when no ObjectMaterial is assigned.
		if(ObjectMaterial != null)
			renderer.material = ObjectMaterial;
	}
	
	void OnBecameInvisible() {
		enabled = false;
	}
	
	void OnBecameVisible() {
		enabled = true;
	}
}
