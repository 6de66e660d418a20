/*
 * Unity component whose React method writes a fixed message to the log.
 */
using UnityEngine;

[System.Serializable]
public class messages : MonoBehaviour {

    public virtual void React () {
		Debug.Log ("Reaction!!!");
	}

    public virtual void Main () {
	}

}
