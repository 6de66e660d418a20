using UnityEngine;
using System.Collections;

// Try transparent
[System.Serializable]
public class bq : MonoBehaviour
{
	/// <summary>
	/// Holding a mouse button starts a new coroutine each frame, so several fades can run at once
	/// on the same material.
	/// </summary>
	public virtual void  Update ()
	{
		if (Input.GetMouseButton (0))
			StartCoroutine (SmoothFade (collider));
		if (Input.GetMouseButton (1))
			StartCoroutine (SmoothFadeReverse (collider));
	}

	public virtual IEnumerator  SmoothFade (Collider col)
	{

		float t = 0;



		while (t < 1) {
			// Multiplying by 2 makes each fade last about half a second.
			t += Time.deltaTime * 2f;
			Color color = col.renderer.material.color;
			// Alpha goes from fully opaque down to 0.1, never fully invisible.
			color.a = Mathf.Lerp (1f, 0.1f, t);
			col.renderer.material.color = color;
			yield return null;
		}

	}

	public virtual IEnumerator  SmoothFadeReverse (Collider col)
	{

		float t = 0;



		while (t < 1) {
			t += Time.deltaTime * 2f;
			Color color = col.renderer.material.color;
			// Alpha goes back from 0.1 up to fully opaque.
			color.a = Mathf.Lerp (0.1f, 1f, t);
			col.renderer.material.color = color;
			yield return null;
		}

	}
}
