/*
 * Toggles a fixed label on each left mouse press: Update flips show, and OnGUI draws the label
 * while show is true.
 */
using UnityEngine;

[System.Serializable]
public class test : MonoBehaviour {

    public bool show;

    public virtual void OnGUI () {
		
		if(this.show)
			GUI.Label (new Rect(200,200,200,200), "Label");
	}

    public virtual void Update () {

		if (Input.GetMouseButtonDown (0)) {
						this.show = !this.show;

				}
	}


}
