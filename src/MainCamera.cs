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
	// Touch: degrees of orbit and share of the distance panned per pixel, distance per pixel of
	// pinch spread, zoom-button speed per second, and the limits.
	public float orbitSpeed = 0.3f;
	public float panSpeed = 0.002f;
	public float pinchSpeed = 0.01f;
	public float zoomSpeed = 1.5f;
	public float minDistance = 0.3f;
	public float maxDistance = 6;
	public float pitchLimit = 80;

	float xRot;
	float yRot;
	Transform mover;
	sceneControl iSceneControl;
	TrackingControl iTrackingControl;
	AndroidGUI_MenuScript iMenu;
	TOOLS_CONTROLS_SCRIPT iTools;
	AndroidGUI_CameraControlsScript iCameraControls;
	AndroidGUI_ObjectControlsScript iObjectControls;
	AndroidGUI_HelpScript iHelp;
	AndroidGUIZoomInButtonScript iZoomIn;
	AndroidGUIZoomOutButtonScript iZoomOut;
	bool touchOnGUI;
	bool touchMoved;
	bool twoFingerPan;

	public virtual void Awake ()
	{
		mover = GameObject.Find ("Mover").transform;
		iSceneControl = GameObject.FindWithTag ("sceneControl").GetComponent<sceneControl> ();
		iTrackingControl = GameObject.Find ("TrackingControl").GetComponent<TrackingControl> ();
		iMenu = GameObject.Find ("AndroidGUI_Menu").GetComponent<AndroidGUI_MenuScript> ();
		iTools = GameObject.Find ("_CONTROLS").GetComponent<TOOLS_CONTROLS_SCRIPT> ();
		iCameraControls = GameObject.Find ("AndroidGUI_CameraControls").GetComponent<AndroidGUI_CameraControlsScript> ();
		iObjectControls = GameObject.Find ("AndroidGUI_ObjectControls").GetComponent<AndroidGUI_ObjectControlsScript> ();
		iHelp = GameObject.Find ("AndroidGUI_Help").GetComponent<AndroidGUI_HelpScript> ();
		iZoomIn = FindObjectOfType<AndroidGUIZoomInButtonScript> ();
		iZoomOut = FindObjectOfType<AndroidGUIZoomOutButtonScript> ();
		if (currentTarget == null) currentTarget = GameObject.FindWithTag ("dummy").transform;
		if (panCameraDummy == null) panCameraDummy = new GameObject ("panCameraDummy");
		targetPosition = currentTarget.position;
		distance = defaultDistance;
	}

	public virtual void Update ()
	{
		if (Input.touchCount == 1) OneFinger (Input.GetTouch (0));
		else if (Input.touchCount == 2) TwoFingers (Input.GetTouch (0), Input.GetTouch (1));
		else {
			cameraRotationStarted = false;
			if (twoFingerPan) inPan = false;
			twoFingerPan = false;
		}
		if (currentTarget.name != "Center") iSceneControl.MarkSelectedObject (currentTarget);
	}

	// Tap to select, drag to orbit, hold on a zoom button to zoom; touches on the GUI are left to it.
	void OneFinger (Touch touch)
	{
		if (touch.phase == TouchPhase.Began) {
			touchOnGUI = OverGUI (touch.position);
			touchMoved = false;
		}
		if (iZoomIn.ZoomInButton.enabled && iZoomIn.ZoomInButtonRect.Contains (touch.position))
			distance = Mathf.Max (minDistance, distance - zoomSpeed * Time.deltaTime);
		else if (iZoomOut.ZoomOutButton.enabled && iZoomOut.ZoomOutButtonRect.Contains (touch.position))
			distance = Mathf.Min (maxDistance, distance + zoomSpeed * Time.deltaTime);
		if (touchOnGUI) return;
		if (touch.phase == TouchPhase.Moved) {
			touchMoved = true;
			cameraRotationStarted = true;
			xRot += touch.deltaPosition.x * orbitSpeed;
			SetYRot (Mathf.Clamp (yRot - touch.deltaPosition.y * orbitSpeed, -pitchLimit, pitchLimit));
		}
		else if (touch.phase == TouchPhase.Ended) {
			cameraRotationStarted = false;
			if (!touchMoved && iSceneControl.GetQuizState () != QuizState.ON) Select (touch.position);
		}
	}

	// Pinch to zoom, two-finger drag to pan.
	void TwoFingers (Touch a, Touch b)
	{
		cameraRotationStarted = false;
		float spread = Vector2.Distance (a.position, b.position);
		float lastSpread = Vector2.Distance (a.position - a.deltaPosition, b.position - b.deltaPosition);
		distance = Mathf.Clamp (distance - (spread - lastSpread) * pinchSpeed, minDistance, maxDistance);
		Vector2 move = (a.deltaPosition + b.deltaPosition) / 2;
		if (move.magnitude > 0.5f && iSceneControl.GetQuizState () != QuizState.ON) {
			mover.position = mover.position - (transform.right * move.x + transform.up * move.y) * panSpeed * distance;
			panCameraDummy.transform.position = mover.position + targetPosition;
			enteredPan = true;
			inPan = true;
			twoFingerPan = true;
		}
		if (twoFingerPan && (a.phase == TouchPhase.Ended || b.phase == TouchPhase.Ended)) {
			inPan = false;
			twoFingerPan = false;
		}
	}

	// The GUI areas, counted from the top-left, and the GUITexture buttons. An open screen's side
	// panel lies where the help panel does; in portrait the other screens fill the bottom third.
	bool OverGUI (Vector2 touch)
	{
		Vector2 point = new Vector2 (touch.x, Screen.height - touch.y);
		int state = iMenu.GetCurrentAppState ();
		Rect panel = iSceneControl.inPortrait && state != (int)appState.help
			? new Rect (0, Screen.height - Screen.height / 3, Screen.width, Screen.height / 3) : iHelp.GetRect ();
		if (iMenu.GetMenuAreaRect ().Contains (point) || iTools.GetRect ().Contains (point)
			|| iCameraControls.GetCameraControlsAreaRect ().Contains (point) || iObjectControls.GetObjectControlsAreaRect ().Contains (point)
			|| (state != (int)appState.viewer && panel.Contains (point)))
			return true;
		foreach (GUITexture button in FindObjectsOfType<GUITexture> ())
			if (button.HitTest (touch)) return true;
		return false;
	}

	// A part hit by the ray becomes the target, as a pick in the hierarchy does.
	void Select (Vector2 point)
	{
		RaycastHit hit;
		if (!Physics.Raycast (camera.ScreenPointToRay (point), out hit)) return;
		iSceneControl.RestoreColor (currentTarget);
		iSceneControl.GetOriginalColor ();
		currentTarget = hit.transform;
		iSceneControl.StartCoroutine_Auto (iSceneControl.SmoothTransition (targetPosition, currentTarget.position, mover.position));
		iSceneControl.RemoveObjectsOutsideCutoffDistance (currentTarget.position);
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
		return RotateX (angle);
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
