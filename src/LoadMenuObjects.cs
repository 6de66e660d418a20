using UnityEngine;
using System.Collections;


/// <summary>
/// Loads objects from an asset bundle and prints loading size and location on screen.
/// </summary>
[System.Serializable]
public class LoadMenuObjects : MonoBehaviour
{
	//vars for the whole asset bundle approach
	private AssetBundle assetBundle;
	public float TotalLoadingSize;
	public float CurrentLoadingSize;
	public bool LoadAsync = true;
	public bool UpdateCounter = false;
	public string location;	
	
	private string PrefabURL = "MenuObjectsBundle.unity3d";
	
	private object instancedObject;

	public virtual void  Awake ()
	{
			
	}

	public virtual void  Start ()
	{
		LoadObjects ();
	}

	public virtual void  LoadObjects ()
	{
		
	}
	// In the OnGUI function we use the variables we produced before to display information from a loaded gameobject
	public virtual void  OnGUI ()
	{
		// Shows the current loading size and the bundle location at the top-left corner for
		// diagnostics.
		GUI.Label (new Rect (5, 5, 200, 200), CurrentLoadingSize.ToString ());
		GUI.Label (new Rect (5, 25, 400, 200), location);
	}
	
	public virtual void  LoadResource (string BundleLocation, string AssetName, bool UpdateCounter)
	{
			
	}
	//this is a routine allowing you to asynchronously load from the asset bundle.
	//this is better for really big objects.
	public virtual IEnumerator LoadFromBundleAsync (AssetBundle Bundle, string AssetName)
	{
		// The asset is requested as System.Object, so any asset type with this name matches.
		AssetBundleRequest ABR = Bundle.LoadAsync (AssetName, typeof(System.Object));		
		
		while (!ABR.isDone){
			yield return ABR;			
			Instantiate (ABR.asset);
			Bundle.Unload (false);
		}		
	}
}
