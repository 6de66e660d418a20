/*
 * A holder for GUIStyle and GUISkin fields that other scripts reach by finding the object named
 * "GUIStyles" and reading its component. No code here sets the fields; their values come from the
 * serialized component.
 */
using UnityEngine;

using System;using System.Linq;using System.Text;using System.Collections;using System.Collections.Generic;public class GUIStyles : MonoBehaviour
{
	
	/*
	 
		readme:
		
		Manages the GUIStyles of the project
		
	*/
	
	// declarations
	public GUIStyle CHINESE;
	
	public GUIStyle INFOBOX;
	public GUIStyle BANNER_EXIT_BUTTON_PHONE;
	public GUIStyle BANNER_EXIT_BUTTON_TABLET;
	public GUIStyle BANNER_DESKTOP_PHONE;
	public GUIStyle BANNER_DESKTOP_TABLET;
	public GUIStyle BANNER_ANDROID_PHONE;
	public GUIStyle BANNER_ANDROID_TABLET;
	
	/// <summary>
	/// The banner script draws the tablet ad strip and every banner button with AD_TABLET_DESKTOP
	/// and AD_TABLET_ANDROID, and the phone ad strip with AD_PHONE_DESKTOP and AD_PHONE_ANDROID.
	/// </summary>
	public GUIStyle AD_TABLET;
	public GUIStyle AD_PHONE;
	public GUIStyle AD_TABLET_ANDROID;
	public GUIStyle AD_TABLET_DESKTOP;
	public GUIStyle AD_PHONE_ANDROID;
	public GUIStyle AD_PHONE_DESKTOP;
	public GUIStyle AD_EXIT_TABLET;
	public GUIStyle AD_EXIT_PHONE;
	
	// android declarations
	public GUIStyle ANDROID_OBJECTNAME;
	public GUIStyle ANDROID_SEARCH;
	
	public GUIStyle LOADING;
	
	// image control
	public GUIStyle ANDROID_SCROLLARROW;
	
	public GUIStyle ANDROID_HIERARCHY_GROUP_WIDE;
	public GUIStyle ANDROID_HIERARCHY_GROUP_THIN;
	
	public GUIStyle ANDROID_HIERARCHY_LABEL_WIDE;
	public GUIStyle ANDROID_HIERARCHY_LABEL_THIN;
	public GUIStyle ANDROID_HIERARCHY_LABEL_SELECTION_THIN;
	public GUIStyle ANDROID_HIERARCHY_SEARCH_LABEL_HIDDEN_OBJECT;
	public GUIStyle ANDROID_HIERARCHY_SEARCH_LABEL_VISIBLE_OBJECT;
	public GUIStyle ANDROID_HELP;
	
	public GUIStyle ANDROID_VERTICALSCROLLBAR;
	
	public GUIStyle ANDROID_OBJECT_DATA;
	public GUIStyle ANDROID_OBJECT_DATA_SMALLER;
	/// <summary>
	/// INFOBOX_SCRIPT uses ANDROID_OBJECT_DATA_LABEL for both of its timed hint labels.
	/// </summary>
	public GUIStyle ANDROID_OBJECT_DATA_LABEL;
	
	public GUIStyle ANDROID_HELP_LABELS;
	public GUIStyle ANDROID_FEEDBACK;
	public GUIStyle ANDROID_DIALOG_BUTTON;
	public GUIStyle ANDROID_DIALOG_NAME;
	public GUIStyle ANDROID_SYSTEMS_TITLE;
	public GUIStyle ANDROID_SYSTEMS_LABEL;
	public GUIStyle ANDROID_HELP_LABEL;
	
	public GUIStyle ANDROID_SYSTEMS_BUTTON;
	public GUIStyle ANDROID_SYSTEMS_BUTTON_SMALLER;
	public GUIStyle ANDROID_HELP_BUTTON;
	public GUIStyle ANDROID_HELP_BUTTON_ACTIVE;
	public GUIStyle ANDROID_HELP_BUTTON_NOT_ACTIVE;
	
	// native desktop gui styles
	// skinning information
	public GUISkin DefaultSkin;
	/// <summary>
	/// Skin and the later skin are separate fields, since C# names are case-sensitive.
	/// </summary>
	public GUISkin Skin;

	/// <summary>
	/// Buttons styles the hide toggles in both the help and plane label scripts. HelperSystemLabel
	/// and PlaneSystemLabel style those labels, and their CalcSize results set the label widths, so
	/// font and padding changes move the labels. LoadingMessage styles the floating message.
	/// </summary>
	public GUIStyle Buttons;
	public GUIStyle HelperSystemLabel;
	public GUIStyle LoadingMessage;
	public GUIStyle PlaneSystemLabel;
	
	public GUIStyle QUIZ;
	public GUIStyle QUIZ_LABELS;
	public GUIStyle QUIZ_BUTTONS;
	public GUIStyle QUIZ_PURCHASE;
	public GUIStyle CHECKED;
	public GUIStyle UNCHECKED;
	
	public GUIStyle MINIMIZEBUTTON_EXPAND;
	public GUIStyle MINIMIZEBUTTON_SHRINK;
	public GUIStyle TOOLTIPS;
	public GUIStyle TOOLTIPS_SMALL;
	public GUIStyle EXITAPP;
	
	public GUIStyle Labels;
	public GUIStyle GroupLabels;
	public GUIStyle LabelsBlack;
	public GUIStyle LabelsYellow;
	
	public GUIStyle LoadSystemsButton;
	public GUIStyle LoadSystemProgressBar;
	public GUIStyle UnloadedSystem;
	public GUIStyle SystemInvisible;
	public GUIStyle SystemVisible;
	
	public GUIStyle HierarchyWhiteLabel;
	public GUIStyle HierarchyBlackLabel;
	public GUIStyle HierarchyYellowLabel;
	public GUIStyle HierarchyBrowsingGroup;
	public GUIStyle HierarchyHiddenObject;
	public GUIStyle HIERARCHY_GROUP_WIDE;
	public GUIStyle HIERARCHY_GROUP_SHORT;
	public GUIStyle HIERARCHY_SEARCH_BUTTON;
	public GUIStyle HOVER_LABEL;
	
	public GUIStyle Boxes;
	public GUIStyle BLANK;
	public GUIStyle Slider;
	public GUIStyle SliderThumb;
	
	public GUISkin skin;
}
