/*
 * Awake fetches sceneControl from the object named sceneControl2 and sets isRestoreOver true;
 * RestoreMeshColliders does nothing.
 */
using UnityEngine;

[System.Serializable]
public class ColliderObject : MonoBehaviour
{
	public sceneControl sceneControl;
	public bool isRestoreOver;

	public virtual void  Awake ()
	{
		sceneControl = GameObject.Find ("sceneControl2").GetComponent ("sceneControl") as sceneControl;
		isRestoreOver = true;
	}

	public virtual void  RestoreMeshColliders ()
	{
	}
}
