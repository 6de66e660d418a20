/*
 * Holds a fixed 100x275 rectangle at (5,10) for the camera-control area, set in Awake and returned
 * on request.
 */
using UnityEngine;

[System.Serializable]
    public class AndroidGUI_CameraControlsScript:MonoBehaviour
{
	private UnityEngine.Rect CameraControlsAreaRect;
	
	public virtual void  Awake (){
		CameraControlsAreaRect = new UnityEngine.Rect(5,10,100,275);
	}

	public virtual UnityEngine.Rect  GetCameraControlsAreaRect (){
		return CameraControlsAreaRect;
	}
}
