/*
 * Unity component that draws its version_string as a label near the top-left on each GUI pass.
 */
using UnityEngine;

[System.Serializable]
public class VersionScript : MonoBehaviour {

    public string version_string;


    public virtual void OnGUI () {
		GUI.Label(new Rect(120, 10, 500, 30), this.version_string);
	}

    public virtual void Main () {
	}

}
