/*
 * Stores public float settings for camera, mover and center positions, with no logic of its own.
 */
using UnityEngine;

public class AndroidCameraSetup : MonoBehaviour {
	public float camPosY;
	public float camPosZ;
	
	public float camDistance;
	public float camDefaultDistance;
	
	public float moverPosY;
	public float centerPosY;
}
