using UnityEngine;

/// <summary>
/// Checks the browser player's page and source names against the values set in the Inspector, and
/// opens the vendor site when they differ.
/// </summary>
[System.Serializable]
public class ProtectionSystemScript : MonoBehaviour
{
	// make it true if you want to protect the app
	public bool protectionEnabled = true;
	private bool isPirated;
	// the required app name
	public string appName;
	// the absolute path where the required app sits in 
	public string absoluteDomainName;

	// the relative path where the required app sits in
	public string relativeDomainName;

	private sceneControl sceneControl;

	// Use this for initialization
	public virtual void  Awake ()
	{
		// we set this to false at the begining
		isPirated = false;
		
		// we will control the scene settings
		sceneControl = (sceneControl)GameObject.FindWithTag ("sceneControl").GetComponent ("sceneControl");
	}

	public virtual void  Start ()
	{
		// With protection off, Verify never runs and isPirated stays false.
		if (protectionEnabled) {
			Verify ();
		}
	}

	// verify if the application has the correct app name and domain name
	public virtual void  Verify ()
	{
		// Standalone builds have no page or source name to check, so nothing is compared.
		if (!sceneControl.InStandalone()) {
			// A query string would make an otherwise matching name or page differ, so only the
			// part before the first '?' is compared.
			if (Application.srcValue.Contains ("?")) {
				string[] orginalAppName = Application.srcValue.Split ('?');
				string[] originalPath = Application.absoluteURL.ToLower ().Split ('?');

				Compare (orginalAppName [0], originalPath [0]);
			} else
				Compare (Application.srcValue, Application.absoluteURL.ToLower ());
		}
	}

	// compare the name and path of the app to verify if it is the right one
	public virtual void  Compare (string orginalAppName, string originalAppPath)
	{
		// The name match is case-sensitive, while the page URL was lowercased, so
		// absoluteDomainName and relativeDomainName must be entered in lower case.
		if (orginalAppName != appName) {
			isPirated = true;
		}
	
		// The redirect only happens in the Windows or Mac web player, even if the name check set
		// isPirated.
		if (Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.OSXWebPlayer) {
			// Either configured path is accepted; an exact string match is required.
			if (originalAppPath != this.absoluteDomainName && originalAppPath != this.relativeDomainName) {
				isPirated = true;
			}

			if (isPirated) {
				Application.OpenURL ("http://www.anatomy-vendor.example");
			}
		}
	}
}
