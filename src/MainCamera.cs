using UnityEngine;
using System.Collections;

/// <summary>
/// Orbit camera around the current target. Each frame the camera sits at the Mover's position +
/// targetPosition + rotation(yRot pitch, xRot yaw) * (0, 0, -distance) and looks at that point.
/// </summary>
[System.Serializable]
public class MainCamera : MonoBehaviour
{
	public Transform currentTarget;
	public Vector3 targetPosition;
	public float distance = 3;
	public float defaultDistance = 3;
	// The region radius the region buttons step, 0 to 1.4 (ResetRadius's value).
	public float cutDistance = 1.4f;
	public float cutDistanceStep = 0.2f;
	public float rotationSpeed = 2;
	public GameObject panCameraDummy;
	public bool inPan;
	public bool inOffset;
	public bool enteredPan;
	public bool isLeveled = true;
	public bool isMoving;
	public bool cameraRotationStarted;
	public int RotationDirection = 1;

	float xRot;
	float yRot;
	Transform mover;
	sceneControl iSceneControl;
	TrackingControl iTrackingControl;

	public virtual void Awake ()
	{
		mover = GameObject.Find ("Mover").transform;
		iSceneControl = GameObject.FindWithTag ("sceneControl").GetComponent<sceneControl> ();
		iTrackingControl = GameObject.Find ("TrackingControl").GetComponent<TrackingControl> ();
		if (currentTarget == null) currentTarget = GameObject.FindWithTag ("dummy").transform;
		if (panCameraDummy == null) panCameraDummy = new GameObject ("panCameraDummy");
		targetPosition = currentTarget.position;
		distance = defaultDistance;
	}

	public virtual void LateUpdate ()
	{
		Vector3 center = mover.position + targetPosition;
		transform.position = center + Quaternion.Euler (yRot, xRot, 0) * new Vector3 (0, 0, -distance);
		transform.LookAt (center);
	}

	public virtual float GetXRot () { return xRot; }
	public virtual float GetYRot () { return yRot; }
	public virtual void SetXRot (float value) { xRot = value; }
	public virtual void SetYRot (float value) { yRot = value; isLeveled = value == 0; }
	public virtual Transform GetMover () { return mover; }
	public virtual bool inMicroMode () { return iSceneControl.CheckMicrolabelsMode (); }

	// Turns the yaw smoothly to the asked angle.
	public virtual IEnumerator RotateX (int angle)
	{
		return Turn (angle, yRot);
	}

	public virtual IEnumerator AndroidRotateX (int angle)
	{
		return Turn (angle, yRot);
	}

	// Turns the pitch to the asked angle, and the yaw to the given one.
	public virtual IEnumerator RotateY (int angle, float x)
	{
		return Turn (x, angle);
	}

	IEnumerator Turn (float toX, float toY)
	{
		float fromX = xRot, fromY = yRot, t = 0;
		while (t < 1) {
			t += Time.deltaTime * rotationSpeed;
			xRot = Mathf.Lerp (fromX, toX, Mathf.SmoothStep (0, 1, t));
			SetYRot (Mathf.Lerp (fromY, toY, Mathf.SmoothStep (0, 1, t)));
			yield return null;
		}
	}

	// Brings the pitch to 0, then sets isLeveled.
	public virtual IEnumerator LevelCamera ()
	{
		if (yRot != 0) yield return StartCoroutine (Turn (xRot, 0));
		isLeveled = true;
	}

	public virtual IEnumerator IncreaseCutDistance ()
	{
		StepCutDistance (cutDistanceStep);
		yield return null;
	}

	public virtual void DecreaseCutDistance ()
	{
		StepCutDistance (-cutDistanceStep);
	}

	// Steps the region radius of every system within 0..1.4; cutDistance follows it.
	void StepCutDistance (float step)
	{
		foreach (objectData system in iTrackingControl.Systems)
			system.radius = Mathf.Clamp (system.radius + step, 0, 1.4f);
		cutDistance = iTrackingControl.Systems[0].radius;
	}
}
