/// <summary>
/// Draws the anatomy-systems panel and handles its clicks. Each entry of AnatomySystems gets a row:
/// a visibility checkbox and label button for the matching iTrackingControl.Systems entry, or a
/// load, download or PRO prompt. Awake caches scene references, and Start marks systems 0 to 6
/// loaded and leaves only system 0 shown. OnGUI draws the panel only while Update finds the menu in
/// its SYSTEMS state. Showing a system with no colliders yet starts a coroutine that adds
/// MeshColliders about two seconds later. Modal prompts work through flags: a click sets one, OnGUI
/// draws the dialog, and its buttons clear it.
/// </summary>
[System.Serializable]
public class AndroidGUI_SystemsScript : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// When true, OnGUI prints muscularSystemVerified near the top-left corner on every pass.
	/// </summary>
	public bool DebugMode = false;
	/// <summary>
	/// Set true by either collider coroutine when it runs for system index 1 and finds at least one
	/// tagged object. Nothing in this class sets it back to false.
	/// </summary>
	public bool muscularSystemVerified = false;
	private UnityEngine.GameObject RootGO;
	public UnityEngine.GameObject SystemGO;
	/// <summary>
	/// Filled in Awake by tag or object name. Start, the coroutines and every GUI method use these
	/// references without null checks.
	/// </summary>
	private MainCamera iCamScript;
	private sceneControl iSceneControl;
	private TrackingControl iTrackingControl;
	private GUIStyles iGUIStyles;
	private AndroidGUI_MenuScript iMenu;
	private UnityEngine.GameObject iMover;
	private UnityEngine.GameObject iCenter;
	private AndroidGUI_HierarchyScript iHierarchy;
	private AndroidGUI_DataScript iData;
	/// <summary>
	/// Mirrors whether the menu is in its SYSTEMS state. Update recomputes it every frame, and
	/// OnGUI reads it to decide whether to draw the panel.
	/// </summary>
	private bool systemsActive = false;
	/// <summary>
	/// Display names, one per system. The row loops index this array, iTrackingControl.Systems and
	/// AnatomySystemsExists with the same i, so each index here must be valid in all three. The
	/// strings "Skeletal" and "Muscular" are matched exactly to pick the rows that stay usable in
	/// the ads edition and in the single-system modes.
	/// </summary>
	public string[] AnatomySystems;
	public string[] AnatomySystemsPathEditor;
	public string[] AnatomySystemsPathAndroid;
	/// <summary>
	/// For a system that is not loaded, picks between a "Not Loaded" row that calls Load and a "Not
	/// Downloaded" row that raises the download warning.
	/// </summary>
	public bool[] AnatomySystemsExists;
	public string[] AnatomySystemsAssetName;
	private System.String AssetsUrl;
	private System.String editorBundlesPath;
	private System.String androidBundlesPath;
	/// <summary>
	/// Layout units in pixels. Row i starts at y = 2*Padding + ButtonHeight + i*(ButtonHeight +
	/// Padding). With 5 and 40 that is 50 for row 0 and 140 for row 2. The checkbox rectangles
	/// write 40 directly, so they line up with the labels only while ButtonHeight stays 40.
	/// </summary>
	private int Padding = 5;
	private int ButtonHeight = 40;
	/// <summary>
	/// Once either flag is set, OnGUI calls the matching show method on every pass, and that method
	/// sets its flag again. Nothing in this class clears either flag.
	/// </summary>
	private bool showLoadingWindow = false;
	private bool showDownloadingWindow = false;
	/// <summary>
	/// First step of the download handshake. A "Not Downloaded" click sets this flag and
	/// downloadWarningIndex, and OnGUI then draws the dialog. YES turns this flag off and
	/// downloadWarningPassed on. The row whose index matches then calls Download and clears the
	/// pass flag.
	/// </summary>
	public bool downloadWarning = false;
	/// <summary>
	/// Update clears this while the download warning is up, and the Wait coroutine sets it again
	/// once the warning is gone.
	/// </summary>
	public bool allowSelection = true;
	private bool downloadWarningPassed = false;
	private int downloadWarningIndex;
	/// <summary>
	/// Set by a click on a PRO-only row. OnGUI shows the purchase dialog while it is true.
	/// </summary>
	private bool buyPRO;
	/// <summary>
	/// Starts true, so the "Preparing model" label shows from the first frame until the collider
	/// coroutine started in Start completes. Every path that starts a collider coroutine sets it
	/// true again first.
	/// </summary>
	private bool preparingSplashInfo = true;
	
	/// <summary>
	/// Stays true until the first collider coroutine finishes. That run alone sets
	/// showImageOptions: false after AddColliders, true after AddCollidersIpad.
	/// </summary>
	public bool first_time_start = true;
	public bool showImageOptions = false;
	
	public  enum active_options2
	{
		camera,
		center,
		mover
	}
	
	private  active_options2 current_active_option2;
	
	public UnityEngine.Texture2D tReset;
	public UnityEngine.Texture2D tPower;
	public UnityEngine.Texture2D tLeft;
	public UnityEngine.Texture2D tRight;
	public UnityEngine.Texture2D tZoomIn;
	public UnityEngine.Texture2D tZoomOut;
	public UnityEngine.Texture2D tPanUp;
	public UnityEngine.Texture2D tPanDown;
	public UnityEngine.Texture2D tIncreaseRadius;
	public UnityEngine.Texture2D tDecreaseRadius;
	public UnityEngine.Texture2D tObjectState;
	public UnityEngine.Texture2D tRegion;
	public UnityEngine.Texture2D tCameraHelp;
	public UnityEngine.Texture2D tBackButton;
	
	/// <summary>
	/// Caches references to other scene components. Find and FindWithTag return null for an object
	/// that is missing, and the GetComponent call on it then throws, so the scene must contain
	/// every object named here. Awake runs before any Start, so Start and the GUI code can rely on
	/// these fields.
	/// </summary>
	public virtual void Awake() 
	{
		RootGO = UnityEngine.GameObject.Find("ROOT");
		// Both bundle folders end in a slash because FileExists appends file names to them
		// directly.
		editorBundlesPath = UnityEngine.Application.dataPath + "/Bundles/";
		androidBundlesPath = "/sdcard/Anatronica-Systems/";
		AssetsUrl = "http://assets-host.example/Android/AssetBundles/";
		iCamScript = (MainCamera) UnityEngine.GameObject.FindWithTag("MainCamera").GetComponent(typeof(MainCamera));
		iSceneControl = (sceneControl) UnityEngine.GameObject.FindWithTag("sceneControl").GetComponent(typeof(sceneControl));
		iTrackingControl = (TrackingControl) UnityEngine.GameObject.Find("TrackingControl").GetComponent(typeof(TrackingControl));
		iGUIStyles = (GUIStyles) UnityEngine.GameObject.Find("GUIStyles").GetComponent(typeof(GUIStyles));
		iMover = UnityEngine.GameObject.Find("Mover");
		iCenter = UnityEngine.GameObject.Find("Center");
		iMenu = (AndroidGUI_MenuScript) UnityEngine.GameObject.Find("AndroidGUI_Menu").GetComponent(typeof(AndroidGUI_MenuScript));
		iHierarchy = (AndroidGUI_HierarchyScript) UnityEngine.GameObject.Find("AndroidGUI_Hierarchy").GetComponent(typeof(AndroidGUI_HierarchyScript));
		iData = (AndroidGUI_DataScript) UnityEngine.GameObject.Find("AndroidGUI_Data").GetComponent(typeof(AndroidGUI_DataScript));
		current_active_option2 = active_options2.camera;
	}
	
	/// <summary>
	/// Coroutine that gives every object carrying the system's tag a MeshCollider, then marks the
	/// system as having colliders. The first one-second wait comes before the tag search, and the
	/// second before colliders are added. Each wait yields control, so frames keep rendering under
	/// the splash. At the end it hides the splash. If the camera target is not the object named
	/// Center, it asks sceneControl to remove objects beyond the cutoff distance from the target
	/// position. SystemIndex must be valid in iTrackingControl.Systems.
	/// </summary>
	public virtual System.Collections.IEnumerator AddColliders(int SystemIndex)
	{
		yield return new UnityEngine.WaitForSeconds(1);
		// The object list is taken once, here. Objects that get the tag later receive no collider
		// from this pass.
		UnityEngine.GameObject[] Objects = UnityEngine.GameObject.FindGameObjectsWithTag(iTrackingControl.Systems[SystemIndex].tag);
		yield return new UnityEngine.WaitForSeconds(1);
		for (int i = 0; i < Objects.Length; i++)
		{
			// An object that already has its MeshCollider, from a pass started earlier for the
			// same system, gets no second one.
			if (Objects[i].GetComponent<UnityEngine.MeshCollider>() == null) Objects[i].AddComponent<UnityEngine.MeshCollider>();
		}
		// Both branches of the type test assign the same flag. For system 1 the flag therefore
		// becomes true as soon as one tagged object exists, whatever collider type it reports.
		for (int i = 0; i < Objects.Length; i++)
		{
			if (Objects[i].collider.GetType() == typeof(UnityEngine.MeshCollider))
			{
				if (SystemIndex == 1)
				{
					muscularSystemVerified = true;
				}
			}
			else
			{
				if (SystemIndex == 1)
				{
					muscularSystemVerified = true;
				}
			}
		}
		// This is set only after the coroutine finishes, about two seconds later. A second click
		// during that window sees hasColliders false and starts a second pass, which finds the
		// colliders already there.
		iTrackingControl.Systems[SystemIndex].SetHasColliders(true);
		preparingSplashInfo = false;
		// Only the first pass to finish runs this block. After that, first_time_start stays false
		// and later passes leave showImageOptions alone.
		if (first_time_start)
		{
			showImageOptions = false;
			first_time_start = false;
		}
		// currentTarget is read without a null check, so the camera script must have a target by
		// the time the coroutine ends.
		if (iCamScript.currentTarget.name != "Center")
		{
			iSceneControl.RemoveObjectsOutsideCutoffDistance(iCamScript.targetPosition);
		}
	}
	
	/// <summary>
	/// Same steps and timing as AddColliders. The only difference is that the first pass to finish
	/// sets showImageOptions to true instead of false. Callers choose this variant when
	/// sceneControl reports inIPadFull.
	/// </summary>
	public virtual System.Collections.IEnumerator AddCollidersIpad(int SystemIndex)
	{
		yield return new UnityEngine.WaitForSeconds(1);
		UnityEngine.GameObject[] Objects = UnityEngine.GameObject.FindGameObjectsWithTag(iTrackingControl.Systems[SystemIndex].tag);
		yield return new UnityEngine.WaitForSeconds(1);
		for (int i = 0; i < Objects.Length; i++)
		{
			if (Objects[i].GetComponent<UnityEngine.MeshCollider>() == null) Objects[i].AddComponent<UnityEngine.MeshCollider>();
		}
		for (int i = 0; i < Objects.Length; i++)
		{
			if (Objects[i].collider.GetType() == typeof(UnityEngine.MeshCollider))
			{
				if (SystemIndex == 1)
				{
					muscularSystemVerified = true;
				}
			}
			else
			{
				if (SystemIndex == 1)
				{
					muscularSystemVerified = true;
				}
			}
		}
		iTrackingControl.Systems[SystemIndex].SetHasColliders(true);
		preparingSplashInfo = false;
		if (first_time_start)
		{
			showImageOptions = true;
			first_time_start = false;
		}
		if (iCamScript.currentTarget.name != "Center")
		{
			iSceneControl.RemoveObjectsOutsideCutoffDistance(iCamScript.targetPosition);
		}
	}
	
	/// <summary>
	/// Runs after every Awake, so the cached references are set. System 0 gets its colliders
	/// through the coroutine, which marks it hasColliders about two seconds later. Systems 1 to 6
	/// are marked loaded and visible with no colliders, then hidden through sceneControl, leaving
	/// only system 0 on screen. iTrackingControl.Systems must therefore hold at least seven
	/// entries.
	/// </summary>
	public virtual void Start() 
	{
		if (iSceneControl.inIPadFull)
		{
			StartCoroutine(AddCollidersIpad(0));
		}
		else
		{
			StartCoroutine(AddColliders(0));
		}
		// System 0 is left out of the SetHasColliders(false) calls. The coroutine just started
		// sets it to true when it finishes.
		iTrackingControl.Systems[0].SetIsLoaded(true);
		iTrackingControl.Systems[0].SetIsVisible(true);
		iTrackingControl.Systems[1].SetIsLoaded(true);
		iTrackingControl.Systems[1].SetIsVisible(true);
		iTrackingControl.Systems[1].SetHasColliders(false);
		iTrackingControl.Systems[2].SetIsLoaded(true);
		iTrackingControl.Systems[2].SetIsVisible(true);
		iTrackingControl.Systems[2].SetHasColliders(false);
		iTrackingControl.Systems[3].SetIsLoaded(true);
		iTrackingControl.Systems[3].SetIsVisible(true);
		iTrackingControl.Systems[3].SetHasColliders(false);
		iTrackingControl.Systems[4].SetIsLoaded(true);
		iTrackingControl.Systems[4].SetIsVisible(true);
		iTrackingControl.Systems[4].SetHasColliders(false);
		iTrackingControl.Systems[5].SetIsLoaded(true);
		iTrackingControl.Systems[5].SetIsVisible(true);
		iTrackingControl.Systems[5].SetHasColliders(false);
		iTrackingControl.Systems[6].SetIsLoaded(true);
		iTrackingControl.Systems[6].SetIsVisible(true);
		iTrackingControl.Systems[6].SetHasColliders(false);
		iSceneControl.HideSystem(1);
		iSceneControl.HideSystem(2);
		iSceneControl.HideSystem(3);
		iSceneControl.HideSystem(4);
		iSceneControl.HideSystem(5);
		iSceneControl.HideSystem(6);
	}
	
	/// <summary>
	/// Opens the GUI group that the row code measures its coordinates from. Portrait uses a strip
	/// across the bottom third: on a 720×1280 screen the group sits at (6, 854) and is 710 by 426.
	/// Landscape uses the right third: on 1280×720 it starts at x = 854 (1280 - 426) and is 421
	/// wide and 710 tall. All divisions here are integer divisions.
	/// </summary>
	public virtual void Display() 
	{
		if (iSceneControl.inPortrait)
		{
			UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(6, (UnityEngine.Screen.height - (UnityEngine.Screen.height / 3)), UnityEngine.Screen.width - (2 * Padding), (UnityEngine.Screen.height / 3)));
			DisplayAvailableSystemsPortrait();
			UnityEngine.GUI.EndGroup();
		}
		else
		{
			UnityEngine.GUI.BeginGroup(new UnityEngine.Rect((UnityEngine.Screen.width - (UnityEngine.Screen.width / 3)), Padding, (UnityEngine.Screen.width / 3) - Padding, UnityEngine.Screen.height - (2 * Padding)));
			DisplayAvailableSystems();
			UnityEngine.GUI.EndGroup();
		}
	}
	
	/// <summary>
	/// Landscape list, drawn inside Display's group. Each call walks AnatomySystems and checks the
	/// edition and the load state in iTrackingControl.Systems. It then draws either a 40-pixel
	/// checkbox with a label button, or a single full-width status button. The checkbox style
	/// reflects the current isVisible. Clicking either control toggles visibility, and the first
	/// time a system without colliders is shown it raises the splash and starts a collider
	/// coroutine.
	/// </summary>
	public virtual void DisplayAvailableSystems() 
	{
		// The header takes the top ButtonHeight of the group, which is why every row offset starts
		// with 2*Padding + 40.
		UnityEngine.GUI.Label(new UnityEngine.Rect(Padding, Padding, (UnityEngine.Screen.width / 3) - (3 * Padding), ButtonHeight), "Anatomy Systems", iGUIStyles.ANDROID_OBJECT_DATA_LABEL);
		for (int i = 0; i < AnatomySystems.Length; i++)
		{
			// In the ads edition, systems that are not loaded get no row at all. Only the Skeletal
			// and Muscular rows get a checkbox and a label button that toggle visibility; any other
			// name opens the PRO purchase prompt.
			if (iSceneControl.adsEdition)
			{
				if (iTrackingControl.Systems[i].isLoaded)
				{
					if (iTrackingControl.Systems[i].isVisible && (AnatomySystems[i] == "Skeletal" || AnatomySystems[i] == "Muscular"))
					{
						// This is drawn with the CHECKED style only while the system is visible,
						// so a click here normally hides it. The handler still re-reads isVisible
						// and covers both cases.
						if (UnityEngine.GUI.Button(new UnityEngine.Rect(Padding, 2 * Padding + 40 + i * (40 + Padding), 40, 40), System.String.Empty, iGUIStyles.CHECKED))
						{
							if (iTrackingControl.Systems[i].isVisible)
							{
								iSceneControl.HideSystem(i);
							}
							else
							{
								// A system shown for the first time has no colliders yet. The
								// splash flag is raised and the matching coroutine is started
								// before UnhideSystem. The view is reset at once, not after the
								// colliders exist.
								if (iTrackingControl.Systems[i].hasColliders)
								{
									iSceneControl.UnhideSystem(i);
									iSceneControl.StartCoroutine(iSceneControl.ResetView());
								}
								else
								{
									if (iSceneControl.inIPadFull)
									{
										preparingSplashInfo = true;
										StartCoroutine(AddCollidersIpad(i));
									}
									else
									{
										preparingSplashInfo = true;
										StartCoroutine(AddColliders(i));
									}
									iSceneControl.UnhideSystem(i);
									iSceneControl.StartCoroutine(iSceneControl.ResetView());
								}
							}
						}
					}
					else if (AnatomySystems[i] == "Skeletal" || AnatomySystems[i] == "Muscular")
					{
						if (UnityEngine.GUI.Button(new UnityEngine.Rect(Padding, 2 * Padding + 40 + i * (40 + Padding), 40, 40), System.String.Empty, iGUIStyles.UNCHECKED))
						{
							if (iTrackingControl.Systems[i].isVisible)
							{
								iSceneControl.HideSystem(i);
							}
							else
							{
								if (iTrackingControl.Systems[i].hasColliders)
								{
									iSceneControl.UnhideSystem(i);
									iSceneControl.StartCoroutine(iSceneControl.ResetView());
								}
								else
								{
									if (iSceneControl.inIPadFull)
									{
										preparingSplashInfo = true;
										StartCoroutine(AddCollidersIpad(i));
									}
									else
									{
										preparingSplashInfo = true;
										StartCoroutine(AddColliders(i));
									}
									iSceneControl.UnhideSystem(i);
									iSceneControl.StartCoroutine(iSceneControl.ResetView());
								}
							}
						}
					}
					// The label button acts like the checkbox, except that when colliders already
					// exist it unhides the system without resetting the view.
					if (AnatomySystems[i] == "Skeletal" || AnatomySystems[i] == "Muscular")
					{
						// Label width is the panel width less 3*Padding and the 40-pixel checkbox.
						// On a 1280-wide screen that is 426 - 15 - 40 = 371.
						if (UnityEngine.GUI.Button(new UnityEngine.Rect(Padding + 40, 2 * Padding + ButtonHeight + i * (ButtonHeight + Padding), (UnityEngine.Screen.width / 3) - (3 * Padding) - 40, ButtonHeight), AnatomySystems[i] + " System", iGUIStyles.ANDROID_SYSTEMS_LABEL))
						{
							if (iTrackingControl.Systems[i].isVisible)
							{
								iSceneControl.HideSystem(i);
							}
							else
							{
								if (iTrackingControl.Systems[i].hasColliders)
								{
									iSceneControl.UnhideSystem(i);
								}
								else
								{
									if (iSceneControl.inIPadFull)
									{
										preparingSplashInfo = true;
										StartCoroutine(AddCollidersIpad(i));
									}
									else
									{
										preparingSplashInfo = true;
										StartCoroutine(AddColliders(i));
									}
									iSceneControl.UnhideSystem(i);
									iSceneControl.StartCoroutine(iSceneControl.ResetView());
								}
							}
						}
					}
					else
					{
						if (UnityEngine.GUI.Button(new UnityEngine.Rect(Padding + 40, 2 * Padding + ButtonHeight + i * (ButtonHeight + Padding), (UnityEngine.Screen.width / 3) - (3 * Padding) - 40, ButtonHeight), AnatomySystems[i] + " System (PRO)", iGUIStyles.ANDROID_SYSTEMS_LABEL))
						{
							buyPRO = true;
						}
					}
				}
			}
			else
			{
				if (iTrackingControl.Systems[i].isLoaded)
				{
					// Outside the ads edition, every loaded system gets a checkbox and a label,
					// whatever its name.
					if (iTrackingControl.Systems[i].isVisible)
					{
						if (UnityEngine.GUI.Button(new UnityEngine.Rect(Padding, 2 * Padding + 40 + i * (40 + Padding), 40, 40), System.String.Empty, iGUIStyles.CHECKED))
						{
							if (iTrackingControl.Systems[i].isVisible)
							{
								iSceneControl.HideSystem(i);
							}
							else
							{
								if (iTrackingControl.Systems[i].hasColliders)
								{
									iSceneControl.UnhideSystem(i);
									iSceneControl.StartCoroutine(iSceneControl.ResetView());
								}
								else
								{
									if (iSceneControl.inIPadFull)
									{
										preparingSplashInfo = true;
										StartCoroutine(AddCollidersIpad(i));
									}
									else
									{
										preparingSplashInfo = true;
										StartCoroutine(AddColliders(i));
									}
									iSceneControl.UnhideSystem(i);
									iSceneControl.StartCoroutine(iSceneControl.ResetView());
								}
							}
						}
					}
					else
					{
						if (UnityEngine.GUI.Button(new UnityEngine.Rect(Padding, 2 * Padding + 40 + i * (40 + Padding), 40, 40), System.String.Empty, iGUIStyles.UNCHECKED))
						{
							if (iTrackingControl.Systems[i].isVisible)
							{
								iSceneControl.HideSystem(i);
							}
							else
							{
								if (iTrackingControl.Systems[i].hasColliders)
								{
									iSceneControl.UnhideSystem(i);
									iSceneControl.StartCoroutine(iSceneControl.ResetView());
								}
								else
								{
									if (iSceneControl.inIPadFull)
									{
										preparingSplashInfo = true;
										StartCoroutine(AddCollidersIpad(i));
									}
									else
									{
										preparingSplashInfo = true;
										StartCoroutine(AddColliders(i));
									}
									iSceneControl.UnhideSystem(i);
									iSceneControl.StartCoroutine(iSceneControl.ResetView());
								}
							}
						}
					}
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(Padding + 40, 2 * Padding + ButtonHeight + i * (ButtonHeight + Padding), (UnityEngine.Screen.width / 3) - (3 * Padding) - 40, ButtonHeight), AnatomySystems[i] + " System", iGUIStyles.ANDROID_SYSTEMS_LABEL))
					{
						if (iTrackingControl.Systems[i].isVisible)
						{
							iSceneControl.HideSystem(i);
						}
						else
						{
							if (iTrackingControl.Systems[i].hasColliders)
							{
								iSceneControl.UnhideSystem(i);
							}
							else
							{
								if (iSceneControl.inIPadFull)
								{
									preparingSplashInfo = true;
									StartCoroutine(AddCollidersIpad(i));
								}
								else
								{
									preparingSplashInfo = true;
									StartCoroutine(AddColliders(i));
								}
								iSceneControl.UnhideSystem(i);
								iSceneControl.StartCoroutine(iSceneControl.ResetView());
							}
						}
					}
				}
				else
				{
					// A system that is not loaded gets one button spanning the full row, with no
					// checkbox. AnatomySystemsExists decides whether a click loads the system or
					// asks to download it.
					if (AnatomySystemsExists[i])
					{
						if (UnityEngine.GUI.Button(new UnityEngine.Rect(Padding, 2 * Padding + ButtonHeight + i * (ButtonHeight + Padding), (UnityEngine.Screen.width / 3) - (3 * Padding), ButtonHeight), AnatomySystems[i] + " System | Not Loaded", iGUIStyles.ANDROID_SYSTEMS_LABEL))
						{
							Load(AnatomySystems[i], i);
						}
					}
					else
					{
						if (UnityEngine.GUI.Button(new UnityEngine.Rect(Padding, 2 * Padding + ButtonHeight + i * (ButtonHeight + Padding), (UnityEngine.Screen.width / 3) - (3 * Padding), ButtonHeight), AnatomySystems[i] + " System | Not Downloaded", iGUIStyles.ANDROID_SYSTEMS_LABEL))
						{
							downloadWarning = true;
							downloadWarningIndex = i;
						}
						// downloadWarningPassed is one shared flag; the row that opened the
						// warning gets the download once the user confirms.
						if (downloadWarningPassed && downloadWarningIndex == i)
						{
							downloadWarningPassed = false;
							Download(AnatomySystems[i], i);
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Portrait list, drawn inside the bottom-strip group. Rows 0 to 5 fill a left column. Rows
	/// with an index above 5 move to a right column and restart at the top as row i - 6. A box
	/// behind the list gives it a background. In the checkbox handlers here, the only collider
	/// coroutine started is AddColliders. Only the label buttons choose the variant by inIPadFull.
	/// </summary>
	public virtual void DisplayAvailableSystemsPortrait() 
	{
		UnityEngine.GUI.Box(new UnityEngine.Rect(0, 0, (UnityEngine.Screen.width) - (2 * Padding) - 2, (UnityEngine.Screen.height / 3) - Padding - 1), System.String.Empty);
		UnityEngine.GUI.Label(new UnityEngine.Rect(Padding, Padding, UnityEngine.Screen.width - 22, ButtonHeight), "Available Anatomy Systems", iGUIStyles.ANDROID_OBJECT_DATA_LABEL);
		for (int i = 0; i < AnatomySystems.Length; i++)
		{
			if (iSceneControl.adsEdition)
			{
				if (iTrackingControl.Systems[i].isLoaded)
				{
					// Right column x = 2*Padding + (width - 2*Padding)/2 - 2*Padding. On a
					// 720-wide screen that is 10 + 355 - 10 = 355, and row i = 7 sits at y = 10 +
					// 40 + 1*45 = 95.
					if (i > 5)
					{
						if (AnatomySystems[i] == "Skeletal" || AnatomySystems[i] == "Muscular")
						{
							if (iTrackingControl.Systems[i].isVisible)
							{
								if (UnityEngine.GUI.Button(new UnityEngine.Rect(2 * Padding + ((UnityEngine.Screen.width - (2 * Padding)) / 2) - (2 * Padding), 2 * Padding + 40 + (i -6) * (40 + Padding), 40, 40), System.String.Empty, iGUIStyles.CHECKED))
								{
									if (iTrackingControl.Systems[i].isVisible)
									{
										iSceneControl.HideSystem(i);
									}
									else
									{
										iSceneControl.UnhideSystem(i);
										iSceneControl.StartCoroutine(iSceneControl.ResetView());
									}
								}
							}
							else
							{
								if (UnityEngine.GUI.Button(new UnityEngine.Rect(2 * Padding + ((UnityEngine.Screen.width - (2 * Padding)) / 2) - (2 * Padding), 2 * Padding + 40 + (i - 6) * (40 + Padding), 40, 40), System.String.Empty, iGUIStyles.UNCHECKED))
								{
									if (iTrackingControl.Systems[i].isVisible)
									{
										iSceneControl.HideSystem(i);
									}
									else
									{
										// A hidden system gets colliders the first time it is
										// ticked. Once hasColliders is true, ticking only unhides
										// it and resets the view.
										if (!iTrackingControl.Systems[i].hasColliders) { preparingSplashInfo = true; StartCoroutine(AddColliders(i)); }
										iSceneControl.UnhideSystem(i);
										iSceneControl.StartCoroutine(iSceneControl.ResetView());
									}
								}
							}
							if (UnityEngine.GUI.Button(new UnityEngine.Rect(2 * Padding + 40 + ((UnityEngine.Screen.width - (2 * Padding)) / 2) - (2 * Padding), 2 * Padding + ButtonHeight + (i - 6) * (ButtonHeight + Padding), ((UnityEngine.Screen.width - (2 * Padding)) / 2) - 40 - (2 * Padding), ButtonHeight), AnatomySystems[i] + " System", iGUIStyles.ANDROID_SYSTEMS_LABEL))
							{
								UnityEngine.Debug.Log("Pressed!");
								if (iTrackingControl.Systems[i].isVisible)
								{
									iSceneControl.HideSystem(i);
								}
								else
								{
									if (iTrackingControl.Systems[i].hasColliders)
									{
										iSceneControl.UnhideSystem(i);
									}
									else
									{
										if (iSceneControl.inIPadFull)
										{
											preparingSplashInfo = true;
											StartCoroutine(AddCollidersIpad(i));
										}
										else
										{
											preparingSplashInfo = true;
											StartCoroutine(AddColliders(i));
										}
										iSceneControl.UnhideSystem(i);
										iSceneControl.StartCoroutine(iSceneControl.ResetView());
									}
								}
							}
						}
						else
						{
							// In the ads edition, systems other than Skeletal and Muscular get one
							// wide PRO button. When inAmazon or inIPadLite is set, the click only
							// writes a log message. Otherwise it opens the purchase dialog through
							// buyPRO.
							if (UnityEngine.GUI.Button(new UnityEngine.Rect(2 * Padding + ((UnityEngine.Screen.width - (2 * Padding)) / 2) - (2 * Padding), 2 * Padding + ButtonHeight + (i - 6) * (ButtonHeight + Padding), ((UnityEngine.Screen.width - (2 * Padding)) / 2) - (2 * Padding), ButtonHeight), AnatomySystems[i] + " System (Only in PRO)", iGUIStyles.ANDROID_SYSTEMS_LABEL))
							{
								if (iSceneControl.inAmazon)
								{
									UnityEngine.Debug.Log("Go to amazon market page anatronicaPro");
								}
								else
								{
									if (iSceneControl.inIPadLite)
									{
										UnityEngine.Debug.Log("Go to appstore page anatronicaPro");
									}
									else
									{
										buyPRO = true;
									}
								}
							}
						}
					}
					else
					{
						// Left column for indices 0 to 5. It uses the landscape row layout but
						// half the strip width: on a 720-wide screen the label is 355 - 40 - 10 =
						// 305 wide.
						if (AnatomySystems[i] == "Skeletal" || AnatomySystems[i] == "Muscular")
						{
							if (iTrackingControl.Systems[i].isVisible)
							{
								if (UnityEngine.GUI.Button(new UnityEngine.Rect(Padding, 2 * Padding + 40 + i * (40 + Padding), 40, 40), System.String.Empty, iGUIStyles.CHECKED))
								{
									if (iTrackingControl.Systems[i].isVisible)
									{
										iSceneControl.HideSystem(i);
									}
									else
									{
										iSceneControl.UnhideSystem(i);
										iSceneControl.StartCoroutine(iSceneControl.ResetView());
									}
								}
							}
							else
							{
								if (UnityEngine.GUI.Button(new UnityEngine.Rect(Padding, 2 * Padding + 40 + i * (40 + Padding), 40, 40), System.String.Empty, iGUIStyles.UNCHECKED))
								{
									if (iTrackingControl.Systems[i].isVisible)
									{
										iSceneControl.HideSystem(i);
									}
									else
									{
										if (!iTrackingControl.Systems[i].hasColliders) { preparingSplashInfo = true; StartCoroutine(AddColliders(i)); }
										iSceneControl.UnhideSystem(i);
										iSceneControl.StartCoroutine(iSceneControl.ResetView());
									}
								}
							}
							if (UnityEngine.GUI.Button(new UnityEngine.Rect(Padding + 40, 2 * Padding + ButtonHeight + i * (ButtonHeight + Padding), ((UnityEngine.Screen.width - (2 * Padding)) / 2) - 40 - (2 * Padding), ButtonHeight), AnatomySystems[i] + " System", iGUIStyles.ANDROID_SYSTEMS_LABEL))
							{
								UnityEngine.Debug.Log("Pressed!");
								if (iTrackingControl.Systems[i].isVisible)
								{
									iSceneControl.HideSystem(i);
								}
								else
								{
									if (iTrackingControl.Systems[i].hasColliders)
									{
										iSceneControl.UnhideSystem(i);
									}
									else
									{
										if (iSceneControl.inIPadFull)
										{
											preparingSplashInfo = true;
											StartCoroutine(AddCollidersIpad(i));
										}
										else
										{
											preparingSplashInfo = true;
											StartCoroutine(AddColliders(i));
										}
										iSceneControl.UnhideSystem(i);
										iSceneControl.StartCoroutine(iSceneControl.ResetView());
									}
								}
							}
						}
						else
						{
							if (UnityEngine.GUI.Button(new UnityEngine.Rect(Padding, 2 * Padding + ButtonHeight + i * (ButtonHeight + Padding), ((UnityEngine.Screen.width - (2 * Padding)) / 2) - (2 * Padding), ButtonHeight), AnatomySystems[i] + " System (Only in PRO)", iGUIStyles.ANDROID_SYSTEMS_LABEL))
							{
								if (iSceneControl.inAmazon)
								{
									UnityEngine.Debug.Log("Go to amazon market page anatronicaPro");
								}
								else
								{
									if (iSceneControl.inIPadLite)
									{
										UnityEngine.Debug.Log("Go to appstore page anatronicaPro");
									}
									else
									{
										buyPRO = true;
									}
								}
							}
						}
					}
				}
				else
				{
					// The "Not Loaded" button is offset by 40, as if a checkbox sat beside it. The
					// "Not Downloaded" button spans the strip width less 4*Padding.
					if (AnatomySystemsExists[i])
					{
						if (UnityEngine.GUI.Button(new UnityEngine.Rect(Padding + 40, 2 * Padding + ButtonHeight + i * (ButtonHeight + Padding), ((UnityEngine.Screen.width - (2 * Padding)) / 2) - 40 - (2 * Padding), ButtonHeight), AnatomySystems[i] + " System | Not Loaded", iGUIStyles.ANDROID_SYSTEMS_LABEL))
						{
							Load(AnatomySystems[i], i);
						}
					}
					else
					{
						if (UnityEngine.GUI.Button(new UnityEngine.Rect(Padding, 2 * Padding + ButtonHeight + i * (ButtonHeight + Padding), (UnityEngine.Screen.width) - (4 * Padding), ButtonHeight), AnatomySystems[i] + " System | Not Downloaded", iGUIStyles.ANDROID_SYSTEMS_LABEL))
						{
							downloadWarning = true;
							downloadWarningIndex = i;
						}
						if (downloadWarningPassed && downloadWarningIndex == i)
						{
							downloadWarningPassed = false;
							Download(AnatomySystems[i], i);
						}
					}
				}
			}
			else
			{
				if (iTrackingControl.Systems[i].isLoaded)
				{
					if (i > 5)
					{
						// Outside the ads edition, the right column is left empty when either
						// single-system mode is on.
						if (iSceneControl.skeletalSystemOnly || iSceneControl.muscularSystemOnly)
						{
						}
						else
						{
							if (iTrackingControl.Systems[i].isVisible)
							{
								if (UnityEngine.GUI.Button(new UnityEngine.Rect(2 * Padding + ((UnityEngine.Screen.width - (2 * Padding)) / 2) - (2 * Padding), 2 * Padding + 40 + (i - 6) * (40 + Padding), 40, 40), System.String.Empty, iGUIStyles.CHECKED))
								{
									if (iTrackingControl.Systems[i].isVisible)
									{
										iSceneControl.HideSystem(i);
									}
									else
									{
										iSceneControl.UnhideSystem(i);
										iSceneControl.StartCoroutine(iSceneControl.ResetView());
									}
								}
							}
							else
							{
								if (UnityEngine.GUI.Button(new UnityEngine.Rect(2 * Padding + ((UnityEngine.Screen.width - (2 * Padding)) / 2) - (2 * Padding), 2 * Padding + 40 + (i - 6) * (40 + Padding), 40, 40), System.String.Empty, iGUIStyles.UNCHECKED))
								{
									if (iTrackingControl.Systems[i].isVisible)
									{
										iSceneControl.HideSystem(i);
									}
									else
									{
										if (!iTrackingControl.Systems[i].hasColliders) { preparingSplashInfo = true; StartCoroutine(AddColliders(i)); }
										iSceneControl.UnhideSystem(i);
										iSceneControl.StartCoroutine(iSceneControl.ResetView());
									}
								}
							}
							if (UnityEngine.GUI.Button(new UnityEngine.Rect(2 * Padding + 40 + ((UnityEngine.Screen.width - (2 * Padding)) / 2) - (2 * Padding), 2 * Padding + ButtonHeight + (i - 6) * (ButtonHeight + Padding), ((UnityEngine.Screen.width - (2 * Padding)) / 2) - 40 - (2 * Padding), ButtonHeight), AnatomySystems[i] + " System", iGUIStyles.ANDROID_SYSTEMS_LABEL))
							{
								UnityEngine.Debug.Log("Pressed!");
								if (iTrackingControl.Systems[i].isVisible)
								{
									iSceneControl.HideSystem(i);
								}
								else
								{
									if (iTrackingControl.Systems[i].hasColliders)
									{
										iSceneControl.UnhideSystem(i);
									}
									else
									{
										if (iSceneControl.inIPadFull)
										{
											preparingSplashInfo = true;
											StartCoroutine(AddCollidersIpad(i));
										}
										else
										{
											preparingSplashInfo = true;
											StartCoroutine(AddColliders(i));
										}
										iSceneControl.UnhideSystem(i);
										iSceneControl.StartCoroutine(iSceneControl.ResetView());
									}
								}
							}
						}
					}
					else
					{
						// In the single-system modes only named rows appear. skeletalSystemOnly
						// keeps the Skeletal row; muscularSystemOnly keeps both Skeletal and
						// Muscular. Any other loaded system in 0 to 5 draws nothing, so its slot
						// stays blank.
						if (iSceneControl.skeletalSystemOnly || iSceneControl.muscularSystemOnly)
						{
							if (iSceneControl.skeletalSystemOnly)
							{
								if (AnatomySystems[i] == "Skeletal") {
									if (iTrackingControl.Systems[i].isVisible)
									{
										if (UnityEngine.GUI.Button(new UnityEngine.Rect(Padding, 2 * Padding + 40 + i * (40 + Padding), 40, 40), System.String.Empty, iGUIStyles.CHECKED))
										{
											if (iTrackingControl.Systems[i].isVisible)
											{
												iSceneControl.HideSystem(i);
											}
											else
											{
												iSceneControl.UnhideSystem(i);
												iSceneControl.StartCoroutine(iSceneControl.ResetView());
											}
										}
									}
									else
									{
										if (UnityEngine.GUI.Button(new UnityEngine.Rect(Padding, 2 * Padding + 40 + i * (40 + Padding), 40, 40), System.String.Empty, iGUIStyles.UNCHECKED))
										{
											if (iTrackingControl.Systems[i].isVisible)
											{
												iSceneControl.HideSystem(i);
											}
											else
											{
												if (!iTrackingControl.Systems[i].hasColliders) { preparingSplashInfo = true; StartCoroutine(AddColliders(i)); }
												iSceneControl.UnhideSystem(i);
												iSceneControl.StartCoroutine(iSceneControl.ResetView());
											}
										}
									}
									if (UnityEngine.GUI.Button(new UnityEngine.Rect(Padding + 40, 2 * Padding + ButtonHeight + i * (ButtonHeight + Padding), ((UnityEngine.Screen.width - (2 * Padding)) / 2) - 40 - (2 * Padding), ButtonHeight), AnatomySystems[i] + " System", iGUIStyles.ANDROID_SYSTEMS_LABEL))
									{
										UnityEngine.Debug.Log("Pressed!");
										if (iTrackingControl.Systems[i].isVisible)
										{
											iSceneControl.HideSystem(i);
										}
										else
										{
											if (iTrackingControl.Systems[i].hasColliders)
											{
												iSceneControl.UnhideSystem(i);
											}
											else
											{
												if (iSceneControl.inIPadFull)
												{
													preparingSplashInfo = true;
													StartCoroutine(AddCollidersIpad(i));
												}
												else
												{
													preparingSplashInfo = true;
													StartCoroutine(AddColliders(i));
												}
												iSceneControl.UnhideSystem(i);
												iSceneControl.StartCoroutine(iSceneControl.ResetView());
											}
										}
									}
								}
							}
							if (iSceneControl.muscularSystemOnly)
							{
								if (AnatomySystems[i] == "Skeletal" || AnatomySystems[i] == "Muscular")
								{
									if (iTrackingControl.Systems[i].isVisible)
									{
										if (UnityEngine.GUI.Button(new UnityEngine.Rect(Padding, 2 * Padding + 40 + i * (40 + Padding), 40, 40), System.String.Empty, iGUIStyles.CHECKED))
										{
											if (iTrackingControl.Systems[i].isVisible)
											{
												iSceneControl.HideSystem(i);
											}
											else
											{
												iSceneControl.UnhideSystem(i);
												iSceneControl.StartCoroutine(iSceneControl.ResetView());
											}
										}
									}
									else
									{
										if (UnityEngine.GUI.Button(new UnityEngine.Rect(Padding, 2 * Padding + 40 + i * (40 + Padding), 40, 40), System.String.Empty, iGUIStyles.UNCHECKED))
										{
											if (iTrackingControl.Systems[i].isVisible)
											{
												iSceneControl.HideSystem(i);
											}
											else
											{
												if (!iTrackingControl.Systems[i].hasColliders) { preparingSplashInfo = true; StartCoroutine(AddColliders(i)); }
												iSceneControl.UnhideSystem(i);
												iSceneControl.StartCoroutine(iSceneControl.ResetView());
											}
										}
									}
									if (UnityEngine.GUI.Button(new UnityEngine.Rect(Padding + 40, 2 * Padding + ButtonHeight + i * (ButtonHeight + Padding), ((UnityEngine.Screen.width - (2 * Padding)) / 2) - 40 - (2 * Padding), ButtonHeight), AnatomySystems[i] + " System", iGUIStyles.ANDROID_SYSTEMS_LABEL))
									{
										UnityEngine.Debug.Log("Pressed!");
										if (iTrackingControl.Systems[i].isVisible)
										{
											iSceneControl.HideSystem(i);
										}
										else
										{
											if (iTrackingControl.Systems[i].hasColliders)
											{
												iSceneControl.UnhideSystem(i);
											}
											else
											{
												if (iSceneControl.inIPadFull)
												{
													preparingSplashInfo = true;
													StartCoroutine(AddCollidersIpad(i));
												}
												else
												{
													preparingSplashInfo = true;
													StartCoroutine(AddColliders(i));
												}
												iSceneControl.UnhideSystem(i);
												iSceneControl.StartCoroutine(iSceneControl.ResetView());
											}
										}
									}
								}
							}
						}
						else
						{
							// With neither mode set, every loaded system in the left column gets a
							// checkbox and a label.
							if (iTrackingControl.Systems[i].isVisible)
							{
								if (UnityEngine.GUI.Button(new UnityEngine.Rect(Padding, 2 * Padding + 40 + i * (40 + Padding), 40, 40), System.String.Empty, iGUIStyles.CHECKED))
								{
									if (iTrackingControl.Systems[i].isVisible)
									{
										iSceneControl.HideSystem(i);
									}
									else
									{
										iSceneControl.UnhideSystem(i);
										iSceneControl.StartCoroutine(iSceneControl.ResetView());
									}
								}
							}
							else
							{
								if (UnityEngine.GUI.Button(new UnityEngine.Rect(Padding, 2 * Padding + 40 + i * (40 + Padding), 40, 40), System.String.Empty, iGUIStyles.UNCHECKED))
								{
									if (iTrackingControl.Systems[i].isVisible)
									{
										iSceneControl.HideSystem(i);
									}
									else
									{
										if (!iTrackingControl.Systems[i].hasColliders) { preparingSplashInfo = true; StartCoroutine(AddColliders(i)); }
										iSceneControl.UnhideSystem(i);
										iSceneControl.StartCoroutine(iSceneControl.ResetView());
									}
								}
							}
							if (UnityEngine.GUI.Button(new UnityEngine.Rect(Padding + 40, 2 * Padding + ButtonHeight + i * (ButtonHeight + Padding), ((UnityEngine.Screen.width - (2 * Padding)) / 2) - 40 - (2 * Padding), ButtonHeight), AnatomySystems[i] + " System", iGUIStyles.ANDROID_SYSTEMS_LABEL))
							{
								UnityEngine.Debug.Log("Pressed!");
								if (iTrackingControl.Systems[i].isVisible)
								{
									iSceneControl.HideSystem(i);
								}
								else
								{
									if (iTrackingControl.Systems[i].hasColliders)
									{
										iSceneControl.UnhideSystem(i);
									}
									else
									{
										if (iSceneControl.inIPadFull)
										{
											preparingSplashInfo = true;
											StartCoroutine(AddCollidersIpad(i));
										}
										else
										{
											preparingSplashInfo = true;
											StartCoroutine(AddColliders(i));
										}
										iSceneControl.UnhideSystem(i);
										iSceneControl.StartCoroutine(iSceneControl.ResetView());
									}
								}
							}
						}
					}
				}
				else
				{
					if (AnatomySystemsExists[i])
					{
						if (UnityEngine.GUI.Button(new UnityEngine.Rect(Padding + 40, 2 * Padding + ButtonHeight + i * (ButtonHeight + Padding), ((UnityEngine.Screen.width - (2 * Padding)) / 2) - 40 - (2 * Padding), ButtonHeight), AnatomySystems[i] + " System | Not Loaded", iGUIStyles.ANDROID_SYSTEMS_LABEL))
						{
							Load(AnatomySystems[i], i);
						}
					}
					else
					{
						if (UnityEngine.GUI.Button(new UnityEngine.Rect(Padding, 2 * Padding + ButtonHeight + i * (ButtonHeight + Padding), (UnityEngine.Screen.width) - (4 * Padding), ButtonHeight), AnatomySystems[i] + " System | Not Downloaded", iGUIStyles.ANDROID_SYSTEMS_LABEL))
						{
							downloadWarning = true;
							downloadWarningIndex = i;
						}
						if (downloadWarningPassed && downloadWarningIndex == i)
						{
							downloadWarningPassed = false;
							Download(AnatomySystems[i], i);
						}
					}
				}
			}
		}
	}
	
	public virtual void Load(System.String system, int index) 
	{
		if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXEditor || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsEditor)
		{
			return;
		}
		if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android)
		{
		}
	}
	
	public virtual void Download(System.String system, int index) 
	{
		if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXEditor || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsEditor)
		{
			return;
		}
		if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android)
		{
		}
	}
	
	/// <summary>
	/// Checks for a file in the platform's bundle folder. The editor uses dataPath + "/Bundles/",
	/// Android uses the fixed sd card folder, and any other platform returns false without touching
	/// the file system. fileName is appended as given, so it must not start with a separator.
	/// </summary>
	public virtual bool FileExists(System.String fileName) 
	{
		if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXEditor || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsEditor)
		{
			return System.IO.File.Exists(editorBundlesPath + fileName);
		}
		else
		{
			if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android)
			{
				return System.IO.File.Exists(androidBundlesPath + fileName);
			}
			else
			{
				return false;
			}
		}
	}
	
	/// <summary>
	/// Runs every frame, before that frame's OnGUI. It refreshes systemsActive from the menu state
	/// and keeps allowSelection in step with the download warning.
	/// </summary>
	public virtual void Update() 
	{
		System.Single TimeDelay = 0.5f;
		
		if (iMenu.GetCurrentAppState() == AndroidGUI_MenuScript.states.SYSTEMS)
		{
			systemsActive = true;
		}
		else
		{
			systemsActive = false;
		}
		if (downloadWarning)
		{
			allowSelection = false;
		}
		else
		{
			// The int cast truncates 0.5 to 0, so Wait waits zero seconds and allowSelection comes
			// back on a following frame. A new Wait is started on every frame without a warning,
			// and each one only sets allowSelection to true.
			StartCoroutine(Wait((int)TimeDelay));
		}
	}
	
	/// <summary>
	/// Draws, in order: the debug label, the PRO dialog, the preparing splash, the download dialog,
	/// the loading and downloading labels, and last the systems panel. The panel comes after the
	/// download dialog in the same pass, so a YES click there reaches the rows in that same call.
	/// downloadWarningPassed is set, then Display reaches row downloadWarningIndex and calls
	/// Download. If the panel is not active, the flag stays set until it is drawn again.
	/// </summary>
	public virtual void OnGUI() 
	{
		if (DebugMode)
		{ 
			UnityEngine.GUI.Label(new UnityEngine.Rect(110, 10, 470, 100), "Muscular System verified : " + muscularSystemVerified);	
		}
		if (buyPRO)
		{
			// The group is centered by subtracting about half its size. On a 1280×720 screen it
			// starts at (498, 318) and is 285 by 85.
			UnityEngine.GUI.BeginGroup(new UnityEngine.Rect((UnityEngine.Screen.width / 2) - (142), (UnityEngine.Screen.height / 2) - (42), 285, 85));
			UnityEngine.GUI.Box(new UnityEngine.Rect(0, 0, 285, 85), "Buy Anatronica PRO?", iGUIStyles.ANDROID_DIALOG_NAME);
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(5, 35, 135, 45), "YES", iGUIStyles.ANDROID_DIALOG_BUTTON))
			{
				buyPRO = false;
				// Opens the PRO app's store page, then quits the application.
				UnityEngine.Application.OpenURL("https://play.google.com/store/apps/details?id=com.SyviVia.AnatronicaPro");
				new UnityEngine.WaitForSeconds(2);
				UnityEngine.Application.Quit();
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(145, 35, 135, 45), "NO", iGUIStyles.ANDROID_DIALOG_BUTTON))
			{
				buyPRO = false;
			}
			UnityEngine.GUI.EndGroup();
		}
		if (preparingSplashInfo)
		{
			UnityEngine.GUI.Label(new UnityEngine.Rect((UnityEngine.Screen.width / 2) - (150), (UnityEngine.Screen.height / 2) - (20), 300, 40), "Preparing model, please wait...", iGUIStyles.ANDROID_OBJECT_DATA_LABEL);
		}
		if (downloadWarning)
		{
			UnityEngine.GUI.BeginGroup(new UnityEngine.Rect((UnityEngine.Screen.width / 2) - (197), (UnityEngine.Screen.height / 2) - (42), 395, 85));
			UnityEngine.GUI.Box(new UnityEngine.Rect(0, 0, 395, 85), "System Download (Wi-Fi is Recommended) Proceed?", iGUIStyles.ANDROID_DIALOG_NAME);
			// YES only flips the flags. The download itself is started by the matching row in
			// Display.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(5, 35, 190, 45), "YES", iGUIStyles.ANDROID_DIALOG_BUTTON))
			{
				downloadWarning = false;
				downloadWarningPassed = true;
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(200, 35, 190, 45), "NO", iGUIStyles.ANDROID_DIALOG_BUTTON))
			{
				// NO leaves downloadWarningPassed false, so no row downloads. On the next frame
				// Update starts Wait again, which restores allowSelection.
				downloadWarning = false;
			}
			UnityEngine.GUI.EndGroup();
		}
		if (showLoadingWindow)
		{ 
			ShowLoadingWindow();
		}
		if (showDownloadingWindow)
		{ 
			ShowDownloadingWindow();
		}
		if (systemsActive)
		{
			Display();
		}
	}
	
	/// <summary>
	/// Sets its own flag, so OnGUI keeps drawing this 550-by-50 label, centered on screen, on every
	/// later pass.
	/// </summary>
	public virtual void ShowDownloadingWindow() 
	{
		showDownloadingWindow = true;
		UnityEngine.GUI.Label(new UnityEngine.Rect((UnityEngine.Screen.width / 2) - (275), (UnityEngine.Screen.height / 2) - (25), 550, 50), "Downloading...(Slower on 3G - WiFi is recommended)" , iGUIStyles.LOADING);
	}
	
	/// <summary>
	/// Like ShowDownloadingWindow, it sets its own flag, so OnGUI keeps drawing this 200-by-50
	/// centered label on every later pass.
	/// </summary>
	public virtual void ShowLoadingWindow() 
	{
		showLoadingWindow = true;
		UnityEngine.GUI.Label(new UnityEngine.Rect((UnityEngine.Screen.width / 2) - (100), (UnityEngine.Screen.height / 2) - (25), 200, 50), "Loading, please wait..." , iGUIStyles.LOADING);
	}
	
	/// <summary>
	/// Coroutine that sets allowSelection to true after sec seconds. With sec 0 it resumes on a
	/// later frame.
	/// </summary>
	public virtual System.Collections.IEnumerator Wait(int sec) 
	{
		yield return new UnityEngine.WaitForSeconds(sec);
		allowSelection = true;
	}
	
	public virtual void Main() 
	{
	}
}
