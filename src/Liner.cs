/*
 * Adds a two-point LineRenderer in Start, then every frame pins its ends to fixed points four
 * units apart along x.
 */
using UnityEngine;

[System.Serializable]
public class Liner : MonoBehaviour
{
	public float startWidth = 0.001f;
	public float endWidth = 0.001f;													
	public Material aMaterial;
	private LineRenderer line;

	private Vector3 point01 = new Vector3 (0f, 0, 0);
	private Vector3 point02 = new Vector3 (4f, 0, 0);

	public virtual void  Start ()
	{
	
		line = (LineRenderer)gameObject.AddComponent (typeof(LineRenderer));
		line.SetWidth (startWidth, endWidth);

		
		// Two vertices match the indices 0 and 1 set in Update.
		line.SetVertexCount (2);
		line.material = aMaterial;

	}
	
	

	// Update is called once per frame
	public virtual void  Update ()
	{
		line.SetPosition (0, point01);
		line.SetPosition (1, point02);
	}
}
