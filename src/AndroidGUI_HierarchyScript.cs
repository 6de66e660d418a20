/*
 * Draws an on-screen hierarchy panel for the camera's current target, using Unity's immediate-mode
 * GUI. currentHierarchyState chooses what the panel lists: 0 is the path to the selection, 1 is a
 * browsing view rooted at a tapped group, and 2 is a name search. LateUpdate turns the panel on
 * from the menu's app state, and OnGUI then calls Display each GUI pass. Tapping a non-group row
 * goes through HandleTargetChange, which moves the camera target and fades nearby muscular
 * objects. Group rows show a state icon from GetStateOfObject and pass taps to
 * sceneControl.ChangeObjectsState. Start must run before the first OnGUI, since it looks up every
 * collaborator and computes every layout rectangle.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class AndroidGUI_HierarchyScript : MonoBehaviour
{
	private MainCamera iCamScript;

	private sceneControl iSceneControl;

	private TrackingControl iTrackingControl;

	private GUIStyles iGUIStyles;

	private AndroidGUI_MenuScript iMenu;

	private GameObject iMover;

	/// <summary>
	/// The panel mode: 0 is the path view, 1 is the browsing view and 2 is search. Display, the row
	/// buttons and Search all write to it within the same GUI pass.
	/// </summary>
	private int currentHierarchyState;

	private int newHierarchyState;

	private bool hierarchyActive;

	/// <summary>
	/// While false, the next path-view pass takes the selection again from the camera target and
	/// rebuilds pathToObject. Display sets it true after drawing, so the path is not recomputed
	/// every frame.
	/// </summary>
	private bool isInitDone;

	/// <summary>
	/// Base spacing in pixels. Rows are 6 * Padding = 36 px apart, which is slightly more than the
	/// 35 px row height in hLabelScrollable.
	/// </summary>
	private int Padding;

	private int GUISizeFactor;

	private CGUIElement GUIHierarchyGroup;

	private int GUIHierarchyGroupXPos;

	private int GUIHierarchyGroupYPos;

	private int GUIHierarchyGroupWidth;

	private int GUIHierarchyGroupHeight;

	private CGUIElement GUIHierarchyTree;

	private int GUIHierarchyTreeXPos;

	private int GUIHierarchyTreeYPos;

	private int GUIHierarchyTreeWidth;

	private int GUIHierarchyTreeHeight;

	private CGUIElement GUISearchBox;

	private int GUISearchBoxXPos;

	private int GUISearchBoxYPos;

	private int GUISearchBoxWidth;

	private int GUISearchBoxHeight;

	/// <summary>
	/// Fixed 90x30 label area to the left of the search text field. The field begins at Padding +
	/// 90 so the two do not overlap.
	/// </summary>
	private Rect GUISearchBoxLabel;

	private int GUIHierarchyGroupButtonWidth;

	private int GUIHierarchyGroupIndentButtonWidth;

	private int GUIHierarchyGroupButtonHeight;

	private int GUIHierarchyLabelButtonWidth;

	private int GUIHierarchyLabelButtonHeight;

	private int groupWidth;

	private Rect ScrollNotificationLabel;

	private bool debugInfo;

	private bool isScrollable;

	public GUIStyle LabelGUIStyle;

	public Texture2D tObjectMode;

	public Texture2D tSolidState;

	public Texture2D tTransparentState;

	public Texture2D tHiddenState;

	[HideInInspector]
	public Vector2 scrollViewVector;

	[HideInInspector]
	public int heightOfScrolalbleArea;

	[HideInInspector]
	public int groupCount;

	private int wLabelScrollable;

	private int hLabelScrollable;

	private int wGroupLabelButton;

	private int HGroupLabelButton;

	/// <summary>
	/// Set from the camera target when the path view is initialised. Display compares it by name
	/// with the camera target to notice a target change made somewhere else.
	/// </summary>
	private Transform currentSelection;

	private Transform currentSelectionParent;

	private Transform browsingStartObject;

	private Transform oldBrowsingStartObject;

	private Transform currentStartTransform;

	[HideInInspector]
	public Transform[] childrenOfCurrentSelectionParent;

	[HideInInspector]
	public List<Transform> pathToObject;

	[HideInInspector]
	public List<Transform> browsingObjectList;

	/// <summary>
	/// The state icon is held in the shared tObjectMode field, so each GetStateOfObject call
	/// overwrites the value returned by the previous call.
	/// </summary>
	[HideInInspector]
	public Dictionary<int, Texture2D> stateOfObject;

	public float radius;

	/// <summary>
	/// The muscular objects faded around the last muscular target. UnfadeFadedObjects restores
	/// them, and HandleTargetChange refills the list.
	/// </summary>
	public List<Transform> fadedObjects;

	public bool cleanUp;

	/// <summary>
	/// Set by HandleTargetChange when the target change comes from this panel. On the next pass
	/// Display then skips unfading, so the objects just faded stay faded, and Display clears the
	/// flag.
	/// </summary>
	public bool hierarchySelection;

	public Transform @object;

	public bool boxesForObjects;


	public AndroidGUI_HierarchyScript()
	{
		scrollViewVector = Vector2.zero;
	}

	/// <summary>
	/// Resolves collaborators by tag or by name and builds the layout from the current screen size.
	/// In landscape the panel takes the right third of the screen. For example, a 1200x800 screen
	/// gives X = 800 and width = 394. In portrait it takes the bottom third at full width.
	/// </summary>
	public virtual void Start()
	{
		iCamScript = GameObject.FindWithTag("MainCamera").GetComponent<MainCamera>();
		iSceneControl = GameObject.FindWithTag("sceneControl").GetComponent<sceneControl>();
		iTrackingControl = GameObject.Find("TrackingControl").GetComponent<TrackingControl>();
		iGUIStyles = GameObject.Find("GUIStyles").GetComponent<GUIStyles>();
		iMover = GameObject.Find("Mover");
		iMenu = GameObject.Find("AndroidGUI_Menu").GetComponent<AndroidGUI_MenuScript>();
		fadedObjects = new List<Transform>();
		currentHierarchyState = 0;
		isInitDone = false;
		Padding = 6;
		GUISizeFactor = 4;
		hLabelScrollable = 35;
		GUIHierarchyGroupXPos = Screen.width - Screen.width / 3;
		GUIHierarchyGroupYPos = Padding;
		GUIHierarchyGroupWidth = Screen.width / 3 - Padding;
		// On a phone running the ads edition, 50 px come off the panel height, 60 off the tree and
		// 70 off the scroll notice, which keeps them clear of the bottom edge.
		if (iSceneControl.phoneDetected && iSceneControl.adsEdition)
		{
			GUIHierarchyGroupHeight = Screen.height - 2 * Padding - 50;
		}
		else
		{
			GUIHierarchyGroupHeight = Screen.height - 2 * Padding;
		}
		if (iSceneControl.inPortrait)
		{
			GUIHierarchyGroupXPos = Padding;
			GUIHierarchyGroupYPos = Screen.height - Screen.height / 3;
			GUIHierarchyGroupWidth = Screen.width - 2 * Padding;
		}
		GUIHierarchyGroup = new CGUIElement(GUIHierarchyGroupXPos, GUIHierarchyGroupYPos, GUIHierarchyGroupWidth, GUIHierarchyGroupHeight, "HierarchyGroup");
		GUISearchBoxLabel = new Rect(Padding, Padding, 90, 30);
		GUISearchBoxXPos = Padding + 90;
		GUISearchBoxYPos = Padding;
		GUISearchBoxWidth = Screen.width - 4 * Padding - 90;
		GUISearchBoxHeight = 30;
		GUISearchBox = new CGUIElement(GUISearchBoxXPos, GUISearchBoxYPos, GUISearchBoxWidth, GUISearchBoxHeight, string.Empty);
		GUIHierarchyTreeXPos = Padding;
		// The tree starts below the search row: 2 * 6 + 30 = 42 px from the top of the group.
		GUIHierarchyTreeYPos = 2 * Padding + GUISearchBoxHeight;
		if (iSceneControl.inPortrait)
		{
			GUIHierarchyTreeWidth = Screen.width - 4 * Padding;
		}
		else
		{
			GUIHierarchyTreeWidth = Screen.width / 3 - 3 * Padding;
		}
		if (iSceneControl.phoneDetected && iSceneControl.adsEdition)
		{
			GUIHierarchyTreeHeight = Screen.height - 4 * Padding - GUISearchBoxHeight - 60;
		}
		else
		{
			GUIHierarchyTreeHeight = Screen.height - 4 * Padding - GUISearchBoxHeight;
		}
		if (iSceneControl.inPortrait)
		{
			GUIHierarchyTreeHeight = Screen.height / 3 - 4 * Padding - GUISearchBoxHeight;
		}
		GUIHierarchyTree = new CGUIElement(GUIHierarchyTreeXPos, GUIHierarchyTreeYPos, GUIHierarchyTreeWidth, GUIHierarchyTreeHeight, "HierarchyTree");
		// These widths are only starting values. CalculateHeightOfScrollableArea sets the label
		// and group widths again each time a list is measured.
		if (iSceneControl.inPortrait)
		{
			GUIHierarchyGroupButtonWidth = Screen.width - 4 * Padding - 2;
			GUIHierarchyGroupIndentButtonWidth = Screen.width - 8 * Padding - hLabelScrollable;
			GUIHierarchyLabelButtonWidth = Screen.width - 4 * Padding - hLabelScrollable;
		}
		else
		{
			GUIHierarchyGroupButtonWidth = Screen.width / 3 - 3 * Padding - 2;
			GUIHierarchyGroupIndentButtonWidth = Screen.width / 3 - 3 * Padding - 2 - hLabelScrollable;
			GUIHierarchyLabelButtonWidth = Screen.width / 3 - 3 * Padding - hLabelScrollable;
		}
		if (iSceneControl.phoneDetected && iSceneControl.adsEdition)
		{
			ScrollNotificationLabel = new Rect(Screen.width - 30 - Padding, Screen.height - 30 - Padding - 70, 30, 30);
		}
		else
		{
			ScrollNotificationLabel = new Rect(Screen.width - 30 - Padding, Screen.height - 30 - Padding, 30, 30);
		}
		tObjectMode = tSolidState;
		debugInfo = false;
		currentSelection = iCamScript.currentTarget;
		scrollViewVector = Vector2.zero;
		groupWidth = hLabelScrollable + 10;
	}

	public virtual void Display()
	{
		if (!iCamScript.cameraRotationStarted && !iCamScript.inPan)
		{
			// Every rectangle drawn from here to EndGroup is relative to the top-left corner of
			// the panel group.
			GUI.BeginGroup(GUIHierarchyGroup.GetRectangle());
			if (iSceneControl.inPortrait)
			{
				GUI.Box(new Rect(0, 0, Screen.width - 2 * Padding, Screen.height / 3 - Padding), string.Empty);
			}
			// Drawn before the state-0 check. When the text is longer than two characters, this
			// call already sets state 2 and draws the results, so the path view is skipped in the
			// same pass.
			DisplaySearchBox();
			// While the target is the object named Center, no path view is drawn. Without a target
			// the path view's first pass puts the Center target back.
			if (iCamScript.currentTarget == null || iCamScript.currentTarget.name != "Center")
			{
				if (currentHierarchyState == 0)
				{
					if (!isInitDone)
					{
						if (iCamScript.currentTarget != null)
						{
							currentSelection = iCamScript.currentTarget;
						}
						else
						{
							iCamScript.currentTarget = GameObject.Find("Center").transform;
							currentSelection = iCamScript.currentTarget;
						}
						// Requires the selection to have a parent. Both the sibling list and the
						// path are taken from that parent.
						currentSelectionParent = currentSelection.parent;
						childrenOfCurrentSelectionParent = currentSelectionParent.gameObject.GetComponentsInChildren<Transform>();
					}
					DisplayHierarchyTree();
					isInitDone = true;
				}
			}
			// Any text keeps the panel in search state. With one or two characters the search
			// itself does not run and no results are listed. Once the text is deleted the path
			// view comes back.
			if (GUISearchBox.GetLabel() != string.Empty)
			{
				currentHierarchyState = 2;
			}
			else if (currentHierarchyState == 2)
			{
				currentHierarchyState = 0;
			}
			if (currentHierarchyState == 1)
			{
				// Rebuilt from browsingStartObject on every pass, so row taps that change
				// browsingStartObject take effect on the next frame.
				DisplayBrowsingHierarchyTree(browsingStartObject);
			}
			if (iCamScript.currentTarget == null || currentSelection == null)
			{
				isInitDone = false;
				currentHierarchyState = 0;
			}
			else if (currentSelection.name != iCamScript.currentTarget.name)
			{
				if (!hierarchySelection)
				{
					UnfadeFadedObjects();
				}
				isInitDone = false;
				currentHierarchyState = 0;
				hierarchySelection = false;
			}
			GUI.EndGroup();
		}
	}

	/// <summary>
	/// Lays out pathToObject as rows 36 px apart, starting at y = 30. The scroll content rectangle
	/// also starts at y = 30, so row 0 sits at the top of the content.
	/// </summary>
	public virtual void DisplayHierarchyTree()
	{
		if (!isInitDone)
		{
			pathToObject = GetPathToObject(currentSelection);
			CalculateHeightOfScrollableArea(pathToObject);
		}
		scrollViewVector = GUI.BeginScrollView(new Rect(GUIHierarchyTree.GetX(), GUIHierarchyTree.GetY(), GUIHierarchyTree.GetWidth(), GUIHierarchyTree.GetHeight()), scrollViewVector, new Rect(GUIHierarchyTree.GetX(), 30, wLabelScrollable, heightOfScrolalbleArea));
		for (int i = 0; i < pathToObject.Count; i++)
		{
			// Rows are matched to the selection by name, not by reference, so an object with the
			// same name as the selection is also highlighted.
			if (pathToObject[i].name == currentSelection.name)
			{
				if (GUI.Button(new Rect(5 + 6 * Padding, i * (6 * Padding) + 30, GUIHierarchyLabelButtonWidth, hLabelScrollable), pathToObject[i].name, iGUIStyles.ANDROID_HIERARCHY_LABEL_SELECTION_THIN))
				{
				}
			}
			else if (pathToObject[i].tag == "group")
			{
				// Three group cases follow. The selection's own parent is drawn unindented and
				// does nothing on tap. A group outside the parent's level is also drawn unindented
				// and opens browsing. A group whose parent has the same name as the selection's
				// parent is drawn indented and also opens browsing.
				if (currentSelectionParent.name == pathToObject[i].name)
				{
					// The 45x45 state button starts 3 px above the row so that it lines up with
					// the 35 px label. Tapping it toggles the state of the group's objects through
					// sceneControl.
					if (GUI.Button(new Rect(GUIHierarchyGroupButtonWidth - 30, i * (6 * Padding) + 27, hLabelScrollable + 10, hLabelScrollable + 10), GetStateOfObject(pathToObject[i]), iGUIStyles.Buttons))
					{
						iSceneControl.ChangeObjectsState(pathToObject[i], true);
					}
					if (GUI.Button(new Rect(5, i * (6 * Padding) + 30, GUIHierarchyGroupButtonWidth - 38, hLabelScrollable), pathToObject[i].name, iGUIStyles.ANDROID_SYSTEMS_BUTTON))
					{
					}
				}
				else if (pathToObject[i].parent.name != currentSelectionParent.name)
				{
					if (GUI.Button(new Rect(GUIHierarchyGroupButtonWidth - 30, i * (6 * Padding) + 27, hLabelScrollable + 10, hLabelScrollable + 10), GetStateOfObject(pathToObject[i]), iGUIStyles.Buttons))
					{
						iSceneControl.ChangeObjectsState(pathToObject[i], true);
					}
					if (GUI.Button(new Rect(5, i * (6 * Padding) + 30, GUIHierarchyGroupButtonWidth - 38, hLabelScrollable), pathToObject[i].name, iGUIStyles.ANDROID_SYSTEMS_BUTTON))
					{
						browsingStartObject = pathToObject[i];
						currentHierarchyState = 1;
					}
				}
				else
				{
					if (GUI.Button(new Rect(GUIHierarchyGroupButtonWidth - 30, i * (6 * Padding) + 27, hLabelScrollable + 10, hLabelScrollable + 10), GetStateOfObject(pathToObject[i]), iGUIStyles.Buttons))
					{
						iSceneControl.ChangeObjectsState(pathToObject[i], true);
					}
					if (GUI.Button(new Rect(5 + 6 * Padding, i * (6 * Padding) + 30, GUIHierarchyGroupIndentButtonWidth - 38, hLabelScrollable), pathToObject[i].name, iGUIStyles.ANDROID_SYSTEMS_BUTTON))
					{
						browsingStartObject = pathToObject[i];
						currentHierarchyState = 1;
					}
				}
			}
			else
			{
				if (GUI.Button(new Rect(5 + 6 * Padding, i * (6 * Padding) + 30, GUIHierarchyLabelButtonWidth, hLabelScrollable), pathToObject[i].name, iGUIStyles.ANDROID_HIERARCHY_LABEL_THIN))
				{
					currentHierarchyState = 0;
					HandleTargetChange(pathToObject[i]);
				}
			}
		}
		GUI.EndScrollView();
	}

	/// <summary>
	/// Counts the non-group descendants of a group, each of which must have a renderer. It then
	/// returns one of three icons. All hidden, or no such descendants, gives the hidden icon. Any
	/// enabled renderer whose alpha is below 1 gives the transparent icon. All enabled and opaque
	/// gives the solid icon. A mix of opaque visible and hidden objects also gives the transparent
	/// icon. A transform not tagged group gets null.
	/// </summary>
	public virtual Texture2D GetStateOfObject(Transform @object)
	{
		if (@object.tag == "group")
		{
			Transform[] objectChildren = @object.GetComponentsInChildren<Transform>();
			int hidden = 0;
			int visible = 0;
			int transparent = 0;
			for (int i = 0; i < objectChildren.Length; i++)
			{
				if (objectChildren[i].tag != "group")
				{
					if (objectChildren[i].renderer.enabled)
					{
						visible++;
					}
					else
					{
						hidden++;
					}
					if (objectChildren[i].renderer.enabled)
					{
						if (objectChildren[i].renderer.material.color.a < 1f)
						{
							transparent++;
						}
					}
				}
			}
			if (visible == 0 && transparent == 0)
			{
				tObjectMode = tHiddenState;
			}
			else if (transparent > 0)
			{
				tObjectMode = tTransparentState;
			}
			else if (hidden == 0 && transparent == 0)
			{
				tObjectMode = tSolidState;
			}
			else if (visible == 0 && transparent == 0)
			{
				tObjectMode = tHiddenState;
			}
			else if (visible != 0 || hidden != 0)
			{
				if (transparent == 0)
				{
					tObjectMode = tTransparentState;
				}
			}
			return tObjectMode;
		}
		return null;
	}

	/// <summary>
	/// Same row layout as the path view, but built around startObject. Group taps here also copy
	/// the new root into oldBrowsingStartObject.
	/// </summary>
	public virtual void DisplayBrowsingHierarchyTree(Transform startObject)
	{
		browsingObjectList = GetBrowsingObjectsList(startObject);
		CalculateHeightOfScrollableArea(browsingObjectList);
		scrollViewVector = GUI.BeginScrollView(new Rect(GUIHierarchyTree.GetX(), GUIHierarchyTree.GetY(), GUIHierarchyTree.GetWidth(), GUIHierarchyTree.GetHeight()), scrollViewVector, new Rect(GUIHierarchyTree.GetX(), 30, wLabelScrollable, heightOfScrolalbleArea));
		for (int i = 0; i < browsingObjectList.Count; i++)
		{
			if (browsingObjectList[i].name == currentSelection.name)
			{
				if (GUI.Button(new Rect(5 + 6 * Padding, i * (6 * Padding) + 30, GUIHierarchyLabelButtonWidth, hLabelScrollable), browsingObjectList[i].name, iGUIStyles.ANDROID_HIERARCHY_LABEL_SELECTION_THIN))
				{
				}
			}
			else if (browsingObjectList[i].tag == "group")
			{
				if (currentSelectionParent.name == browsingObjectList[i].name)
				{
					if (GUI.Button(new Rect(GUIHierarchyGroupButtonWidth - 30, i * (6 * Padding) + 27, hLabelScrollable + 10, hLabelScrollable + 10), GetStateOfObject(browsingObjectList[i]), iGUIStyles.Buttons))
					{
						iSceneControl.ChangeObjectsState(browsingObjectList[i], true);
					}
					if (GUI.Button(new Rect(5 + 6 * Padding, i * (6 * Padding) + 30, GUIHierarchyGroupIndentButtonWidth - 38, hLabelScrollable), browsingObjectList[i].name, iGUIStyles.ANDROID_SYSTEMS_BUTTON))
					{
						browsingStartObject = browsingObjectList[i];
						oldBrowsingStartObject = browsingStartObject;
						currentHierarchyState = 1;
					}
				}
				else if (browsingObjectList[i].parent.name != browsingStartObject.name)
				{
					if (GUI.Button(new Rect(GUIHierarchyGroupButtonWidth - 30, i * (6 * Padding) + 27, hLabelScrollable + 10, hLabelScrollable + 10), GetStateOfObject(browsingObjectList[i]), iGUIStyles.Buttons))
					{
						iSceneControl.ChangeObjectsState(browsingObjectList[i], true);
					}
					if (GUI.Button(new Rect(5, i * (6 * Padding) + 30, GUIHierarchyGroupButtonWidth - 38, hLabelScrollable), browsingObjectList[i].name, iGUIStyles.ANDROID_SYSTEMS_BUTTON))
					{
						browsingStartObject = browsingObjectList[i];
						oldBrowsingStartObject = browsingStartObject;
						currentHierarchyState = 1;
					}
				}
				else
				{
					if (GUI.Button(new Rect(GUIHierarchyGroupButtonWidth - 30, i * (6 * Padding) + 27, hLabelScrollable + 10, hLabelScrollable + 10), GetStateOfObject(browsingObjectList[i]), iGUIStyles.Buttons))
					{
						iSceneControl.ChangeObjectsState(browsingObjectList[i], true);
					}
					if (GUI.Button(new Rect(5 + 6 * Padding, i * (6 * Padding) + 30, GUIHierarchyGroupIndentButtonWidth - 38, hLabelScrollable), browsingObjectList[i].name, iGUIStyles.ANDROID_SYSTEMS_BUTTON))
					{
						browsingStartObject = browsingObjectList[i];
						oldBrowsingStartObject = browsingStartObject;
						currentHierarchyState = 1;
					}
				}
			}
			else
			{
				if (GUI.Button(new Rect(5 + 6 * Padding, i * (6 * Padding) + 30, GUIHierarchyLabelButtonWidth, hLabelScrollable), browsingObjectList[i].name, iGUIStyles.ANDROID_HIERARCHY_LABEL_THIN))
				{
					currentHierarchyState = 0;
					HandleTargetChange(browsingObjectList[i]);
				}
			}
		}
		GUI.EndScrollView();
	}

	public virtual void DisplaySearchBox()
	{
		GUI.Label(GUISearchBoxLabel, "SEARCH:", iGUIStyles.ANDROID_HIERARCHY_LABEL_THIN);
		// The text field is limited to 50 characters, and newlines are removed from the stored
		// text before it is drawn again, which keeps the box to a single line.
		GUISearchBox.SetLabel(GUI.TextField(GUISearchBox.GetRectangle(), GUISearchBox.GetLabel().Replace("\n", string.Empty).Replace("\r", string.Empty), 50, iGUIStyles.ANDROID_SEARCH));
		int searchBoxLabelLength = GUISearchBox.GetLabel().Length;
		// Needs at least three characters, so a single letter does not list half the model.
		if (searchBoxLabelLength > 2)
		{
			currentHierarchyState = 2;
			Search();
		}
	}

	public virtual void ClearSearch()
	{
		GUISearchBox.SetLabel(string.Empty);
	}

	/// <summary>
	/// Returns the chain of group ancestors from the top down, followed by the object and its
	/// siblings. The walk up stops at the first ancestor not tagged group. Example: Root(group)
	/// &gt; Arm(group) &gt; {A, B}, selecting A. The sibling pass collects [B, A] from the reversed
	/// array, the walk adds Arm and Root, and the final Reverse gives [Root, Arm, A, B].
	/// </summary>
	public virtual List<Transform> GetPathToObject(Transform @object)
	{
		List<Transform> pathToObject = new List<Transform>();
		Transform[] hierarchyChildren = @object.parent.gameObject.GetComponentsInChildren<Transform>();
		// GetComponentsInChildren also returns the parent itself and every deeper descendant. The
		// filter below keeps only the direct children. Reversing here and again at the end keeps
		// those children in their original order.
		System.Array.Reverse(hierarchyChildren);
		for (int i = 0; i < hierarchyChildren.Length; i++)
		{
			if (hierarchyChildren[i].parent == @object.parent)
			{
				pathToObject.Add(hierarchyChildren[i]);
			}
		}
		Transform parentTransform = @object.parent;
		while (parentTransform != null)
		{
			if (parentTransform.tag != "group")
			{
				break;
			}
			pathToObject.Add(parentTransform);
			parentTransform = parentTransform.parent;
		}
		pathToObject.Reverse();
		return pathToObject;
	}

	/// <summary>
	/// Returns the ancestors of start from the top down, then start, then its direct children,
	/// without the first entry. Example: Root &gt; Body &gt; Arm(start) &gt; {A, B} gives [Root,
	/// Body, Arm, A, B], and RemoveAt(0) drops Root. If start has no parent, the entry removed is
	/// start itself.
	/// </summary>
	public virtual List<Transform> GetBrowsingObjectsList(Transform start)
	{
		List<Transform> browsingObjectList = new List<Transform>();
		List<Transform> parentHierarchy = new List<Transform>();
		for (Transform parent = start.parent; parent != null; parent = parent.parent)
		{
			parentHierarchy.Add(parent);
		}
		parentHierarchy.Reverse();
		for (int i = 0; i < parentHierarchy.Count; i++)
		{
			browsingObjectList.Add(parentHierarchy[i]);
		}
		browsingObjectList.Add(start);
		Transform[] hierarchyChildren = start.gameObject.GetComponentsInChildren<Transform>();
		for (int j = 0; j < hierarchyChildren.Length; j++)
		{
			if (start == hierarchyChildren[j].parent)
			{
				browsingObjectList.Add(hierarchyChildren[j]);
			}
		}
		currentStartTransform = start;
		browsingObjectList.RemoveAt(0);
		return browsingObjectList;
	}

	/// <summary>
	/// Runs on every GUI pass while the text is long enough. It looks only at objects tagged with
	/// the tag of a loaded system, and matches names by case-insensitive substring. The results are
	/// rebuilt each time and never stored.
	/// </summary>
	public virtual void Search()
	{
		List<Transform> searchResults = new List<Transform>();
		for (int i = 0; i < iTrackingControl.Systems.Length; i++)
		{
			if (iTrackingControl.Systems[i].isLoaded)
			{
				GameObject[] objectsWithTags = GameObject.FindGameObjectsWithTag(iTrackingControl.Systems[i].tag);
				for (int j = 0; j < objectsWithTags.Length; j++)
				{
					if (objectsWithTags[j].name.ToLower().Contains(GUISearchBox.GetLabel().ToLower()))
					{
						searchResults.Add(objectsWithTags[j].transform);
					}
				}
			}
		}
		CalculateHeightOfScrollableArea(searchResults);
		// The content rectangle here is 10 px narrower and 20 px taller than in the other two
		// views.
		scrollViewVector = GUI.BeginScrollView(new Rect(GUIHierarchyTree.GetX(), GUIHierarchyTree.GetY(), GUIHierarchyTree.GetWidth(), GUIHierarchyTree.GetHeight()), scrollViewVector, new Rect(GUIHierarchyTree.GetX(), 30, wLabelScrollable - 10, heightOfScrolalbleArea + 20));
		for (int i = 0; i < searchResults.Count; i++)
		{
			if (GUI.Button(new Rect(5, i * (6 * Padding) + 30, GUIHierarchyLabelButtonWidth, hLabelScrollable), searchResults[i].name, iGUIStyles.ANDROID_HIERARCHY_SEARCH_LABEL_HIDDEN_OBJECT))
			{
				HandleTargetChange(searchResults[i]);
				// Clearing the text and setting state 0 returns the panel to the path view, which
				// is built around the new target on the next pass.
				GUISearchBox.SetLabel(string.Empty);
				currentHierarchyState = 0;
			}
		}
		GUI.EndScrollView();
	}

	/// <summary>
	/// The loop leaves the height at 36 * Count: 20 items give 36 + 19 * 36 = 720, and an empty
	/// list gives 0. When that height is taller than the tree, the label and group button widths
	/// shrink by 20 px to leave room for the scrollbar. The early return only skips the landscape
	/// widths.
	/// </summary>
	public virtual void CalculateHeightOfScrollableArea(List<Transform> list)
	{
		heightOfScrolalbleArea = 0;
		groupCount = 0;
		for (int i = 0; i < list.Count; i++)
		{
			heightOfScrolalbleArea = 6 * Padding + i * (6 * Padding);
		}
		if (heightOfScrolalbleArea > GUIHierarchyTree.GetHeight())
		{
			isScrollable = true;
			wLabelScrollable = GUIHierarchyTree.GetWidth() - 4 * Padding;
			wGroupLabelButton = GUIHierarchyTree.GetWidth() - 4 * Padding;
			if (iSceneControl.inPortrait)
			{
				GUIHierarchyLabelButtonWidth = Screen.width - 4 * Padding - hLabelScrollable - 20;
				GUIHierarchyGroupButtonWidth = Screen.width - 4 * Padding - 2 - 20;
				return;
			}
			GUIHierarchyLabelButtonWidth = Screen.width / 3 - 3 * Padding - hLabelScrollable - 20;
			GUIHierarchyGroupButtonWidth = Screen.width / 3 - 3 * Padding - 2 - 20;
		}
		else
		{
			isScrollable = false;
			if (iSceneControl.phoneDetected)
			{
				wLabelScrollable = GUIHierarchyTree.GetWidth() - 20;
			}
			else
			{
				wLabelScrollable = GUIHierarchyTree.GetWidth();
			}
			wGroupLabelButton = GUIHierarchyTree.GetWidth();
			if (iSceneControl.inPortrait)
			{
				GUIHierarchyLabelButtonWidth = Screen.width - 4 * Padding - hLabelScrollable;
				GUIHierarchyGroupButtonWidth = Screen.width - 4 * Padding - 2;
			}
			else
			{
				GUIHierarchyLabelButtonWidth = Screen.width / 3 - 3 * Padding - hLabelScrollable;
				GUIHierarchyGroupButtonWidth = Screen.width / 3 - 3 * Padding - 2;
			}
		}
	}

	public virtual void ResetTarget()
	{
		iCamScript.currentTarget = GameObject.Find("Center").transform;
		currentSelection = iCamScript.currentTarget;
		isInitDone = false;
	}

	/// <summary>
	/// Makes target the camera target. Before doing so it unfades the earlier fade set, shows the
	/// target if its renderer was off (moving it to layer 0), and restores the colour of the
	/// previous target. It then starts the smooth camera move and applies the cutoff-distance
	/// removal around the new position.
	/// </summary>
	public virtual void HandleTargetChange(Transform target)
	{
		iCamScript.enteredPan = false;
		UnfadeFadedObjects();
		hierarchySelection = true;
		if (target.GetComponent<Renderer>().enabled == false)
		{
			target.GetComponent<Renderer>().enabled = true;
			target.gameObject.layer = 0;
		}
		// A part of a system the Systems screen has not prepared yet gets its MeshCollider here,
		// as AddColliders would give it, so the camera distance can be taken from its size.
		if (target.GetComponent<MeshCollider>() == null) target.gameObject.AddComponent<MeshCollider>();
		// Must run before currentTarget is reassigned, because it restores the colour of the
		// previous target.
		iSceneControl.RestoreColor(iCamScript.currentTarget);
		iSceneControl.GetOriginalColor();
		iCamScript.currentTarget = target;
		iSceneControl.StartCoroutine_Auto(iSceneControl.SmoothTransition(iCamScript.targetPosition, iCamScript.currentTarget.position, iMover.transform.position));
		iSceneControl.RemoveObjectsOutsideCutoffDistance(iCamScript.currentTarget.position);
		// Muscular targets fade every other muscular collider within radius. Colliders are skipped
		// when their name matches the target's name, so the target itself is never faded.
		if (target.tag == "muscularSystem")
		{
			Collider[] overlappingColliders = Physics.OverlapSphere(iCamScript.currentTarget.position, radius);
			// Cleared only after UnfadeFadedObjects has run at the top of this method, so the
			// earlier set is restored before the list is replaced.
			fadedObjects.Clear();
			for (int i = 0; i < overlappingColliders.Length; i++)
			{
				if (overlappingColliders[i].tag == "muscularSystem")
				{
					if (overlappingColliders[i].name != iCamScript.currentTarget.name)
					{
						fadedObjects.Add(overlappingColliders[i].transform);
					}
				}
			}
			for (int j = 0; j < fadedObjects.Count; j++)
			{
				iSceneControl.StartCoroutine_Auto(iSceneControl.SmoothFadeObject(fadedObjects[j].collider));
			}
		}
	}

	public virtual void OnGUI()
	{
		if (hierarchyActive)
		{
			// cleanUp is true while the panel is shown and is reset on the first pass after the
			// panel turns off.
			cleanUp = true;
			Display();
		}
		else if (!hierarchyActive)
		{
			if (cleanUp)
			{
				cleanUp = false;
			}
		}
	}

	public virtual void LateUpdate()
	{
		// A one-finger drag scrolls the tree by four times the vertical touch delta, as long as
		// the camera is not rotating. The scroll applies wherever the touch is. The rectangle test
		// only sets debugInfo.
		if (hierarchyActive && Input.touchCount == 1)
		{
			Rect scrollViewRect = GUIHierarchyTree.GetRectangle();
			if (scrollViewRect.Contains(Input.GetTouch(0).position))
			{
				debugInfo = true;
			}
			if (Input.GetTouch(0).phase == TouchPhase.Moved)
			{
				if (!iCamScript.cameraRotationStarted)
				{
					scrollViewVector.y = scrollViewVector.y - Input.GetTouch(0).deltaPosition.y * 4;
				}
			}
		}
		// hierarchyActive is updated after the touch handling, so it only takes effect on the next
		// frame. The hierarchy state turns the panel on.
		if (iMenu.GetCurrentAppState() == (int)appState.hierarchy)
		{
			hierarchyActive = true;
		}
		else
		{
			hierarchyActive = false;
		}
	}

	public virtual int ReturnHeight()
	{
		// The list height from the last CalculateHeightOfScrollableArea call, plus 40.
		return heightOfScrolalbleArea + 40;
	}

	public virtual bool IsScrollable()
	{
		return isScrollable;
	}

	public virtual void ClearSearchBox()
	{
		GUISearchBox.SetLabel(string.Empty);
	}

	public virtual void UnfadeFadedObjects()
	{
		// Does nothing unless the system at index 1 is visible. The list is left as it is, so the
		// same objects are unfaded again on a later call.
		if (iTrackingControl.Systems[1].isVisible)
		{
			if (fadedObjects != null)
			{
				for (int i = 0; i < fadedObjects.Count; i++)
				{
					iSceneControl.StartCoroutine_Auto(iSceneControl.SmoothUnfadeObject(fadedObjects[i].collider));
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
