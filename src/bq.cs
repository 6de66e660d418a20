using UnityEngine;
using System.Collections;

// Try transparent
[System.Serializable]
public class bq : MonoBehaviour
{
	/// <summary>
	/// Each press of a mouse button starts one fade, which runs to its end while the button is held.
	/// </summary>
	public virtual void  Update ()
	{
		if (Input.GetMouseButtonDown (0))
			StartCoroutine (SmoothFade (collider));
		if (Input.GetMouseButtonDown (1))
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
