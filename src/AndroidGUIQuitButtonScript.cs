/*
 * Places a 60-pixel quit button and quits the application when the first touch begins inside it.
 * It also writes "QUIT" to the log every frame.
 */
using UnityEngine;

public class AndroidGUIQuitButtonScript : MonoBehaviour {
	public GUITexture Button;
	
	public void Start () {
		this.Button.transform.position = new Vector3(0,0,0);
		this.Button.transform.localScale = new Vector3(0,0,0);
		this.Button.pixelInset = new Rect(50, Screen.height - 115, 60, 60);
	}
	
	public void Update () {
		Debug.Log("QUIT");
		if(Input.touchCount > 0) {
			Touch touch = Input.touches[0];
			
			if(touch.phase == TouchPhase.Began && Button.HitTest(touch.position)) {
				Debug.Log("BEFORE QUIT");
				Application.Quit();
			}
		}
	}
}
