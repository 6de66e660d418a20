using UnityEngine;
using System.Collections;

/// <summary>
/// Shared helper that turns transforms over time; the splash screen reaches it through MoveObject.use.
/// </summary>
[System.Serializable]
public class MoveObject : MonoBehaviour
{
	public static MoveObject use;

	public virtual void Awake ()
	{
		use = this;
	}

	// Turns the transform by the given degrees over the given time.
	public virtual IEnumerator Rotation (Transform thisTransform, Vector3 degrees, float time)
	{
		Quaternion startRotation = thisTransform.rotation;
		Quaternion endRotation = Quaternion.Euler (degrees) * startRotation;
		float t = 0;
		while (t < 1) {
			t += Time.deltaTime / time;
			thisTransform.rotation = Quaternion.Euler (Vector3.Lerp (Vector3.zero, degrees, t)) * startRotation;
			yield return null;
		}
		thisTransform.rotation = endRotation;
	}
}
