/*
 * Declares private fields for the camera, scene, tracking, style, menu, hierarchy and data
 * components, layout sizes and asset bundle paths, with Awake, Start, Display and Main as virtual
 * methods a subclass can override.
 */
using UnityEngine;
using System;

[Serializable]
public class AndroidGUI_SystemsControl : MonoBehaviour {
    GameObject RootGO;
    MainCamera iCamScript;
    sceneControl iSceneControl;
    TrackingControl iTrackingControl;
    GUIStyles iGUIStyles;
    AndroidGUI_MenuScript iMenu;
    GameObject iMover;
    GameObject iCenter;
    AndroidGUI_HierarchyScript iHierarchy;
    AndroidGUI_DataScript iData;

    bool isInitDone = false;
    int Padding;
    int ButtonHeight;

    string[] AssetList;
    string editorBundlesPath;
    string androidBundlesPath;

    bool showProgress = false;

    public virtual void Awake() {}

    public virtual void Start() {}

    public virtual void Display() {}

    public virtual void Main() {}
}
