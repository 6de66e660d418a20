/*
 * Controls how the anatomy scene's objects are shown. It switches the visibility, transparency and
 * highlight colour of objects tagged by body system, and it animates the orbit camera's target,
 * pan and distance. Awake looks up the camera, GUI, materials, tracking and collider objects once,
 * and every other method reads those references, so the scene objects must exist before any call.
 * Which systems a pass touches comes from TrackingControl.Systems, whose isLoaded and isVisible
 * flags gate every tag search. Each object's Highlight component carries state between calls: its
 * hidden flag, stored alpha, optional own material and turnInvisible flag. Hiding turns a renderer
 * off and puts the object on layer 2, showing does the reverse with layer 0, and the animations
 * are coroutines that advance a 0..1 parameter by a multiple of Time.deltaTime each frame.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;

[System.Serializable]
public class sceneControl : MonoBehaviour
{
	/// <summary>
	/// Named values for currentViewState. ChangeViewState toggles only between these two, while its
	/// switch also has a branch for 1 (IsolateRegion), which the cutoff passes treat like DEFAULT.
	/// </summary>
	public static class VIEW_STATES { public const int DEFAULT = 0; public const int ISOLATED = 2; }
	/// <summary>
	/// Orbit camera whose currentTarget, targetPosition and distance nearly every method reads or
	/// animates. Awake finds it by the MainCamera tag.
	/// </summary>
	internal MainCamera cam;
	/// <summary>
	/// Looked up in Awake but not read by any method in this class.
	/// </summary>
	internal GUIMessage message;
	/// <summary>
	/// Status-line label that most user actions overwrite with a hint or the current mode.
	/// </summary>
	internal HelpSystemScript HelpSystemScript;
	internal AndroidGUI_QuizScript QuizScript;
	internal GUIPlanesTxt GUIPlanesTxtScript;
	internal Materials materials;
	internal RenderBB renderBBScript;
	/// <summary>
	/// Pan object. ResetPan and the SmoothTransition coroutines lerp its position back to the world
	/// origin.
	/// </summary>
	internal GameObject mover;
	/// <summary>
	/// Holds the Systems array. Each entry's tag, isLoaded, isVisible and radius decide which
	/// objects the hide, show, restore and cutoff passes search.
	/// </summary>
	internal TrackingControl TrackingControl;
	/// <summary>
	/// Same scene object as capsule. The see-through modes switch this collider between trigger and
	/// solid.
	/// </summary>
	internal Collider capsuleCollider;
	/// <summary>
	/// Its isRestoreOver flag gates ChangeViewState, ChangeSeeThroughState, ResetView,
	/// SeeThroughControl and the group cycle, so those calls do nothing while it is false.
	/// </summary>
	internal ColliderObject capsule;
	public AndroidGUIIsolateRegionButtonScript IsolateButton;
	internal GameObject Database;
	/// <summary>
	/// Set by HideObjectsExceptRegion. CalculateCameraDistanceRegion and GetChildrenInRegion
	/// dereference it and its parent, so one of those setters must run first.
	/// </summary>
	internal Transform currentTargetTransform;
	/// <summary>
	/// Shared by every fade coroutine: each sets it once its loop passes the end threshold and
	/// reads and clears it after the loop, so fades running at once on different colliders share
	/// this one flag.
	/// </summary>
	internal bool fadingComplete = false;
	/// <summary>
	/// Counterpart of fadingComplete for the unfade coroutines, and shared across them in the same
	/// way.
	/// </summary>
	internal bool unfadingComplete = false;
	/// <summary>
	/// ZoomIn alternates on this between zooming in and zooming out. SmoothTransition clears it, so
	/// the next ZoomIn after a move zooms in.
	/// </summary>
	internal bool zoomed = false;
	internal bool transparency = false;
	internal bool bForward;
	/// <summary>
	/// View mode: 0 and 2 come from the VIEW_STATES toggle, and 1 is honoured by the cutoff passes
	/// and by ChangeViewState's switch.
	/// </summary>
	internal int currentViewState = 0;
	/// <summary>
	/// Written by Awake and by SetState and not read by any method in this class.
	/// </summary>
	internal int currentState = 0;
	internal int nextViewState = 0;
	/// <summary>
	/// Receives GetObjectState's result cast to int, so its meaning follows the objectState enum's
	/// numbering.
	/// </summary>
	internal int currentObjectState = 0;
	internal int nextObjectState = 0;
	/// <summary>
	/// One counter for all groups: it advances 1, 2, 0 on each group call, so switching to another
	/// group continues from the previous group's step.
	/// </summary>
	internal int currentGroupState = 0;
	internal int nextGroupState = 0;
	/// <summary>
	/// See-through mode, matching the labels ChangeSeeThroughState shows: 0 solid, 1 transparent, 2
	/// hidden. SeeThroughControl applies it.
	/// </summary>
	internal int currentSeeThroughState = 0;
	internal int nextSeeThroughState = 0;
	internal bool bMicroLabels = false;
	/// <summary>
	/// Distance when the last zoom started. CalculateCameraDistance copies cam.distance here, and
	/// Isolate then overwrites it with the zoomed-in distance.
	/// </summary>
	internal float currentCameraDistance = 0;
	/// <summary>
	/// Distance before the last CalculateCameraDistance call. Unisolate zooms back to it, and the
	/// transition coroutines start their distance lerp from it.
	/// </summary>
	internal float previousCameraDistance = 0;
	/// <summary>
	/// Zoom distance sized to the current target, written by CalculateCameraDistance and
	/// CalculateCameraDistanceRegion.
	/// </summary>
	internal float calculatedCameraDistance = 0;
	/// <summary>
	/// Filled by GetChildrenInRegion. It stays null until then, and CheckIfObjectBelongsToRegion
	/// indexes it.
	/// </summary>
	internal Transform[] childArrayInRegion = null;
	internal Transform closestObjectTransform = null;
	internal Color fadeToColor = Color.yellow;
	/// <summary>
	/// The same grey MarkSelectedObject blinks from.
	/// </summary>
	internal Color fadeInColor = new Color( 0.843f, 0.843f, 0.843f );
	internal bool PanelHierarchyVisible;
	internal bool LabelHierarchyVisible = false;
	/// <summary>
	/// Last ray hits from ObstructingTarget. CountObstructingObjects uses its own local array
	/// instead.
	/// </summary>
	internal RaycastHit[] hits;
	internal Bounds bounds;

	/// <summary>
	/// End alpha for SmoothFade and start alpha for SmoothUnfade. Awake sets 0.5, and
	/// CountObstructingObjects lowers it to 0.2 or 0.05 by the number of objects in the way.
	/// </summary>
	public float CURRENT_ALPHA_FADE;

	public Transform[] regionObjects;

	public bool SwitchToSearchBoxPanel = false;
	public bool SwitchToSearchBoxLabel = false;
	public bool showLoadingSystem;

	public float RegionDistanceSkeletalSystem;
	public float RegionDistanceMuscularSystem;

	/// <summary>
	/// Target the group cycle was built for. A different camera target forces
	/// IsolateGroupsFromSystem to rebuild groupList.
	/// </summary>
	internal Transform selection = null;
	/// <summary>
	/// Ancestor groups of the selected object, outermost first, ending with the object itself; see
	/// ConstructArray.
	/// </summary>
	internal UnityScript.Lang.Array groupList = new UnityScript.Lang.Array();
	internal bool isInitializationDone = false;
	/// <summary>
	/// Index into groupList of the entry the next group-cycle call shows. forwardCount tells
	/// whether it will rise or fall.
	/// </summary>
	internal int groupCount = 0;
	internal bool forwardCount;
	/// <summary>
	/// Replaced wholesale by both cutoff passes when the see-through mode is 2.
	/// BelongsToVisibleObjects matches against it by name.
	/// </summary>
	public List<Transform> visibleObjects = new List<Transform>();
    public LayerMask myLayerMask;
    public bool Turntable = false;
    public bool SeeThroughChange = false;
    public bool inStandalone = false;

    /// <summary>
    /// Whatever the page passed to GetBrowser. ReturnBrowser returns it unchanged.
    /// </summary>
    internal object BrowserUsed;
    public string browserInfo;
    public bool browserInfoChecked = false;
    public bool inEmbed = false;
    public bool homePageEmbed = false;
    public bool phoneBuild = false;
    public bool phoneDetected = false;
    public bool adsEdition = false;
    public bool inAndroid = false;
    public bool inAmazon = false;
    public bool enableTouch = false;
    public bool inPortrait;
    public bool inIPadLite;
    public bool inIPadFull;
    public bool skeletalSystemOnly;
    public bool muscularSystemOnly;
    public bool inPartialMode;
    public bool enableHighlighting;
    public bool startControlsShown;
    public bool partiallyAutoLoadMuscularSystem;
    public bool partiallyAutoLoadCirculatorySystem;
    public bool partiallyAutoLoadNervousSystem;

    /// <summary>
    /// Unity creates MonoBehaviours itself, so this runs before Awake. It sets blinking, which the
    /// field initializer already sets to true.
    /// </summary>
    public sceneControl( ) {
        this.blinking = true;
    }

    /// <summary>
    /// Every lookup is by name or tag. GameObject.Find returns null for a missing object, so
    /// calling GetComponent on it throws here, before any other method can run.
    /// </summary>
    public virtual void Awake( ) {
		this.cam = GameObject.FindWithTag( "MainCamera" ).GetComponent<MainCamera> ( );
		this.message = GameObject.Find( "GUIMessage" ).GetComponent<GUIMessage> ( );
		this.QuizScript = GameObject.Find( "AndroidGUI_Quiz" ).GetComponent<AndroidGUI_QuizScript> ( );
		this.HelpSystemScript = GameObject.Find( "GUIHelpSystem" ).GetComponent<HelpSystemScript> ( );
		this.GUIPlanesTxtScript = GameObject.Find( "GUIPlanesTxt" ).GetComponent<GUIPlanesTxt> ();
		this.materials = GameObject.Find( "Materials" ).GetComponent<Materials> ();
		this.renderBBScript = GameObject.Find( "MainCamera" ).GetComponent<RenderBB> ();
		this.IsolateButton = GameObject.Find( "AndroidGUI_IsolateRegionButton" ).GetComponent<AndroidGUIIsolateRegionButtonScript> ();
		this.mover = GameObject.Find( "Mover" );
		this.TrackingControl = GameObject.Find( "TrackingControl" ).GetComponent<TrackingControl > ();
		this.capsuleCollider = GameObject.Find( "ColliderObject" ).GetComponent<Collider> ();
		this.capsule = GameObject.Find( "ColliderObject" ).GetComponent<ColliderObject> ();

        // Screens smaller than 1000 pixels on both sides count as phones. For example, 960x540
        // sets phoneDetected, while 800x1280 does not because its height reaches 1000.
        if ( Screen.width >= 1000 || Screen.height >= 1000) this.phoneDetected = false;
        else this.phoneDetected = true;

        this.currentState = 0;
        this.bForward = true;
        this.currentObjectState = 0;
        this.currentGroupState = 0;
        this.currentSeeThroughState = 0;
        // Starts the capsule as a solid collider, matching see-through mode 0 in
        // SeeThroughControl.
        this.capsuleCollider.collider.isTrigger = false;
		this.bMicroLabels = false;
		this.PanelHierarchyVisible = true;
		this.LabelHierarchyVisible = false;

		this.SwitchToSearchBoxPanel = false;
		this.SwitchToSearchBoxLabel = false;
		// The middle fade level. CountObstructingObjects later replaces it with 0.2 or 0.05.
		this.CURRENT_ALPHA_FADE = 0.5f;
		this.showLoadingSystem = true;
		this.RegionDistanceSkeletalSystem = 0.3f;
        this.RegionDistanceMuscularSystem = 0.1f;
		this.isInitializationDone = false;
		this.forwardCount = true;
        this.Turntable = false;
        this.SeeThroughChange = false;

        this.browserInfo = "NONE";
        this.browserInfoChecked = false;

        // With this set, GetBrowserInfoFromHTML skips its whole body.
        this.inAndroid = true;
	}


	// use this for initialization
    public virtual void Start( ) {
    }

    /// <summary>
    /// Asks the hosting page through Application.ExternalCall, then waits half a second for the
    /// page to answer via GetBrowserInfo. browserInfoChecked becomes true only if the reply
    /// replaced "NONE" within that wait, so a late reply leaves it false and the caller can try
    /// again.
    /// </summary>
    public virtual System.Collections.IEnumerator GetBrowserInfoFromHTML( ) {
        if ( !this.inAndroid ) {
            if ( this.browserInfoChecked == false ) {
                Application.ExternalCall( "GetBrowser", string.Empty );
                yield return new WaitForSeconds(.5f);
                // "NONE" is the value Awake sets, so an unchanged value means no answer arrived
                // during the wait.
                if ( this.browserInfo == "NONE" ) this.browserInfoChecked = false;
                else this.browserInfoChecked = true;   
            }
        }
    }

    /// <summary>
    /// Receives the page's reply that GetBrowserInfoFromHTML checks after its wait.
    /// </summary>
    public virtual void GetBrowserInfo( string param ) {
        this.browserInfo = param;
    }

    public virtual void GetMessage_IE( string param ) {
    }

    public virtual void GetMessage_MOZ( string param ) {
    }

	//use this for update
    public virtual void LateUpdate ()
    {
    }

    public virtual void GetBrowser(string param)
    {
        this.BrowserUsed = param;
    }

    /// <summary>
    /// Raises the flag only after the frame has finished rendering. Nothing in this class clears
    /// it.
    /// </summary>
    public virtual System.Collections.IEnumerator SeeThroughChangeFunction( ) {
        yield return new WaitForEndOfFrame( );
        this.SeeThroughChange = true;
    }

    /// <summary>
    /// Same end-of-frame delay as SeeThroughChangeFunction, for the Turntable flag. Nothing here
    /// clears it.
    /// </summary>
    public virtual System.Collections.IEnumerator TurntableFunction( ) {
        yield return new WaitForEndOfFrame( );
        this.Turntable = true;
    }
    //simple toggle for switching between isolation and traditional mode
    public virtual void SetState( int state ) {
        this.currentState = state;
    }

    /// <summary>
    /// Toggles between DEFAULT and ISOLATED only after the capsule reports isRestoreOver and a real
    /// target (not "Center") is selected, then runs the matching isolate step and refreshes the
    /// selection marker. A state of 1 matches neither toggle branch, so it stays 1 and reaches
    /// IsolateRegion.
    /// </summary>
    public virtual void ChangeViewState( ) {
        if ( this.capsule.isRestoreOver ) {
            if ( this.cam.currentTarget.name == "Center" ) return;
            if ( this.currentViewState == 0 ) this.currentViewState = 2;
            else if ( this.currentViewState == 2 ) this.currentViewState = 0;
        
            switch ( this.currentViewState ) {
                case 0:
                    Unisolate( );
                    break;
                case 1:
                    IsolateRegion( );
                    break;
                case 2:
                {
                    Isolate( );
                    break;
                }
                default:
                {
                    UnityEngine.Debug.Log( "We are in the unkonwn mode " + this.currentViewState );
                    break;
                }
            }
            // Runs after the switch so the marker sees the new state: ISOLATED stops the blink and
            // restores the colour, DEFAULT starts blinking.
            MarkSelectedObject( this.cam.currentTarget );
        }
    }

    /// <summary>
    /// Acts only from ISOLATED. It unisolates and sets the isolate button's tObjectState to
    /// tViewIsolated, so the button and the scene return to DEFAULT together.
    /// </summary>
    public virtual void ResetViewState( ) {
        if ( this.currentViewState == 2 ) {
            this.currentViewState = 0;
            Unisolate( );
            this.IsolateButton.tObjectState = this.IsolateButton.tViewIsolated;
        }
    }

    /// <summary>
    /// Steps one object or group through solid, transparent and hidden. Groups use the shared
    /// currentGroupState counter and apply the step to every child. Single objects instead derive
    /// their next step from their own renderer and alpha in GetObjectState, so their position in
    /// the cycle survives changes made elsewhere.
    /// </summary>
    public virtual void ChangeObjectsState(Transform @object, bool forward) 
	{
		if(@object.name == "Center")
		{
			this.HelpSystemScript.SetLabel("You have to select an object first");
			return;
		}
		
		this.HelpSystemScript.SetLabel("Cycle through object states (O)");
		if(@object.tag == "group")
		{
		
		    // From 0 the sequence is 1 transparent, 2 hidden, 0 solid. The first group call after
		    // startup therefore makes the group transparent.
		    this.currentGroupState++;
		    if(this.currentGroupState > 2) this.currentGroupState = 0;
		    switch ( this.currentGroupState ) 
			{
                case 0: MakeGroupSolid( @object ); break;
                case 1: MakeGroupTransparent( @object ); break;
                case 2: MakeGroupHidden( @object ); break;
            }
        }
        else 
		{
			// calculate current state
            this.currentObjectState = (int)GetObjectState( @object, forward );
		    switch ( this.currentObjectState ) 
			{
                case 0: MakeObjectSolid( @object ); break;
                case 1: MakeObjectTransparent( @object ); break;
                case 2: MakeObjectHidden( @object ); break;
            }
        }
    }


    /// <summary>
    /// Cycles the mode 1, 2, 0 and updates the label only. The collider trigger and the hiding are
    /// applied when SeeThroughControl runs, which this method does not call.
    /// </summary>
    public virtual void ChangeSeeThroughState( ) {
        if ( this.capsule.isRestoreOver ) {
            if ( this.cam.currentTarget.name == "Center" ) {
                this.HelpSystemScript.SetLabel( "You have to select an object first" );
                return;
            }

            currentSeeThroughState++;
            if ( this.currentSeeThroughState > 2 ) this.currentSeeThroughState = 0;
            // A local label, separate from the int field of the same name.
            string currentState = null;
            if ( this.currentSeeThroughState == 0 ) {
                currentState = "Objects are solid";
            }
            if ( this.currentSeeThroughState == 1 ) {
                currentState = "Objects are transparent";
            }
            if ( this.currentSeeThroughState == 2 ) {
                currentState = "Objects are hidden";
                // With the mode now 2, this cutoff pass also replaces visibleObjects with the
                // objects it keeps shown.
                RemoveObjectsOutsideCutoffDistance( this.cam.targetPosition );
            }
            this.HelpSystemScript.SetLabel( "Cycle through transparent modes (T) Current: " + currentState );
        }
    }

    public virtual int GetSeeThroughState( ) {
        return this.currentSeeThroughState;
    }

    /// <summary>
    /// Only in solid mode: casts a ray from the camera to the target point and reports true on the
    /// first hit that is not the capsule, "Center" or an object named like the target. In any other
    /// mode it returns false without casting.
    /// </summary>
    public virtual bool ObstructingTarget( ) {
        if ( this.currentSeeThroughState == 0 ) {
            Vector3 origin = this.cam.transform.position;
            Vector3 direction = this.cam.targetPosition - origin;
            float distance = Vector3.Distance( origin, this.cam.targetPosition );
            direction.Normalize( );

            // RaycastAll returns hits in no set order, which does not matter here because any
            // match returns true.
            hits = Physics.RaycastAll( origin, direction, distance );

            for ( int i = 0; i < hits.Length; i++ ) {
                RaycastHit hit = hits[i];
                Collider col = hit.collider;
                if ( col.name != "ColliderObject" )
                    if ( col.name != "Center" )
                        if ( col.name != this.cam.currentTarget.name ) return true;
            }
            return false;
        }
        else {
            return false;
        }
    }

    /// <summary>
    /// Forward direction: hidden becomes solid, opaque becomes transparent, translucent becomes
    /// hidden. Backward: hidden becomes transparent, opaque becomes hidden, translucent becomes
    /// solid. Groups and "Center" get new objectState(), the enum's zero value.
    /// </summary>
    public virtual objectState GetObjectState( Transform @object, bool forward ) {
        objectState state = new objectState();
        if ( @object.tag != "group" && @object.name != "Center" ) {
            if ( !@object.renderer.enabled ) {
                if ( forward ) {
                    state = objectState.solid;
                }
                else {
                    // In this backward case the renderer is switched back on here, so
                    // MakeObjectTransparent then fades a visible object.
                    @object.renderer.enabled = true;
                    @object.gameObject.layer = 0;
                    state = objectState.transparent;
                }
            }
            else {
                // Alpha 1 counts as opaque. Anything below counts as faded, whichever fade
                // produced it.
                if ( @object.renderer.material.color.a >= 1 ) {
                    if ( !forward ) {
                        state = objectState.hidden;
                    }
                    else {
                        state = objectState.transparent;
                    }
                }
                else {
                    if ( !forward ) {
                        state = objectState.solid;
                    }
                    else {
                        state = objectState.hidden;
                    }
                }
            }
        }
        return state;
    }

    public virtual void MakeGroupSolid( Transform @object ) {
        // GetComponentsInChildren includes the group transform itself, so the tag filter below is
        // what keeps group and microlabel transforms out.
        Transform[] childrenInGroup = @object.GetComponentsInChildren<Transform>( );

        foreach ( Transform child in  childrenInGroup ) {
            if ( child.tag != "group" && child.tag != "microlabel" ) {
                child.renderer.enabled = true;
                child.gameObject.layer = 0;
                // The unfade coroutine runs up to its first yield inside this call, so an already
                // opaque child gets its material back before the next child is handled.
                StartCoroutine_Auto( SmoothUnfadeObject( child.collider ) );
                Highlight highlight = child.gameObject.GetComponent<Highlight>();
                // Every child that passes the filter must carry a Highlight, or this line throws.
                highlight.hidden = false;
            }
        }
    }

    public virtual void MakeGroupTransparent( Transform @object ) {
        Transform[] childrenInGroup = @object.GetComponentsInChildren<Transform>( );

        foreach ( Transform child in  childrenInGroup ) {
            if ( child.tag != "group" && child.tag != "microlabel" ) {
                // Both branches start the same fade. Hidden children are first switched back on,
                // so the fade is visible. Highlight.hidden is left as it was.
                if ( child.renderer.enabled == true ) {
                    StartCoroutine_Auto( SmoothFadeObject( child.collider ) );
                }
                else {
                    child.renderer.enabled = true;
                    child.gameObject.layer = 0;
                    StartCoroutine_Auto( SmoothFadeObject( child.collider ) );
                }
            }
        }
    }

    public virtual void MakeGroupHidden( Transform @object ) {
        Transform[] childrenInGroup = @object.GetComponentsInChildren<Transform>( );

        foreach ( Transform child in childrenInGroup ) {
            if ( child.tag != "group" && child.tag != "microlabel" ) {
                // Started while the renderer is still on, so the unfade sees the child's current
                // alpha. It keeps restoring the base material after the child is hidden, so the
                // child comes back opaque when shown again.
                StartCoroutine_Auto( SmoothUnfadeObject( child.collider ) );
                child.renderer.enabled = false;
                child.gameObject.layer = 2;
                Highlight highlight = child.gameObject.GetComponent<Highlight>();
                highlight.hidden = true;
            }
        }
    }

    /// <summary>
    /// Single-object form of one MakeGroupSolid child. Group and microlabel transforms are ignored.
    /// </summary>
    public virtual void MakeObjectSolid( Transform @object ) {
        if ( @object.tag != "group" && @object.tag != "microlabel" ) {
            @object.renderer.enabled = true;
            @object.gameObject.layer = 0;
            StartCoroutine_Auto( SmoothUnfadeObject( @object.collider ) );
            Highlight highlight = @object.gameObject.GetComponent<Highlight>();
	        highlight.hidden = false;
        }
    }

    /// <summary>
    /// Only starts the fade. GetObjectState has already switched a hidden object back on in the
    /// backward case.
    /// </summary>
    public virtual void MakeObjectTransparent( Transform @object ) {
        if ( @object.tag != "group" && @object.tag != "microlabel" ) {
            StartCoroutine_Auto( SmoothFadeObject( @object.collider ) );
        }
    }
    //hide or unhide 
    public virtual void MakeObjectHidden( Transform @object ) {
	    if( @object.tag != "group" && @object.tag != "microlabel" ) 
		{
		    // Alpha is reset before hiding, so the object reappears opaque when shown again.
		    RestoreObjectAlpha(@object);
		    @object.renderer.enabled = false;
		    @object.gameObject.layer = 2;
		    Highlight highlight = @object.gameObject.GetComponent<Highlight>();
		    highlight.hidden = true;
	    }
    }

    /// <summary>
    /// Acts only when the stored AlphaValue is below 1. Then, for the five tags handled here, it
    /// puts back the object's own material or the system's default and writes alpha 1 to it.
    /// Objects with other tags keep their current material and stored alpha.
    /// </summary>
    public virtual void RestoreObjectAlpha( Transform @object ) {
        Highlight highlight = @object.gameObject.GetComponent<Highlight>();

        if ( highlight.AlphaValue < 1 ) {
            Color temp;

            if(@object.tag == "skeletalSystem") // restore alpha 
			{
                if ( highlight.ObjectMaterial != null ) 
				{
                    @object.renderer.material = highlight.ObjectMaterial;
                    highlight.AlphaValue = 1;
                    // Reading renderer.material after assigning a shared material gives this
                    // renderer its own instance, so the alpha write below does not change the
                    // shared asset.
                    temp = @object.renderer.material.color;
                    temp.a = highlight.AlphaValue;
                    @object.renderer.material.color = temp;
                }
                else
				{
                    @object.renderer.material = materials.SkeletonMaterial;
                    @object.renderer.material.color = materials.SkeletonMaterial.color;
                    highlight.AlphaValue = 1;
                    temp = @object.renderer.material.color;
                    temp.a = highlight.AlphaValue;
                    @object.renderer.material.color = temp;
                }
            }
			if ( @object.tag == "muscularSystem" ) 
			{
                if ( highlight.ObjectMaterial != null ) 
				{
                    @object.renderer.material = highlight.ObjectMaterial;
                    highlight.AlphaValue = 1;
                    temp = @object.renderer.material.color;
                    temp.a = highlight.AlphaValue;
                    @object.renderer.material.color = temp;
                }
                else 
				{
                    @object.renderer.material = materials.MuscleMaterial;
                    @object.renderer.material.color = materials.MuscleMaterial.color;
                    highlight.AlphaValue = 1;
                    temp = @object.renderer.material.color;
                    temp.a = highlight.AlphaValue;
                    @object.renderer.material.color = temp;
                }
            }
			if ( @object.tag == "nervousSystem" ) 
			{
                if ( highlight.ObjectMaterial != null ) 
				{
                    @object.renderer.material = highlight.ObjectMaterial;
                    highlight.AlphaValue = 1;
                    temp = @object.renderer.material.color;
                    temp.a = highlight.AlphaValue;
                    @object.renderer.material.color = temp;
                }
                else {
                    @object.renderer.material = materials.NervousMaterial;
                    @object.renderer.material.color = materials.NervousMaterial.color;
                    highlight.AlphaValue = 1;
                    temp = @object.renderer.material.color;
                    temp.a = highlight.AlphaValue;
                    @object.renderer.material.color = temp;
                }
            }
			if ( @object.tag == "respiratorySystem" ) {
                if ( highlight.ObjectMaterial != null ) {
                    @object.renderer.material = highlight.ObjectMaterial;
                    highlight.AlphaValue = 1;
                    temp = @object.renderer.material.color;
                    temp.a = highlight.AlphaValue;
                    @object.renderer.material.color = temp;
                }
                else {
                    @object.renderer.material = materials.RespiratoryMaterial;
                    @object.renderer.material.color = materials.RespiratoryMaterial.color;
                    highlight.AlphaValue = 1;
                    temp = @object.renderer.material.color;
                    temp.a = highlight.AlphaValue;
                    @object.renderer.material.color = temp;
                }
            }
			if ( @object.tag == "cirkulatorySystem" ) {
                if ( highlight.ObjectMaterial != null ) {
                    @object.renderer.material = highlight.ObjectMaterial;
                    highlight.AlphaValue = 1;
                    temp = @object.renderer.material.color;
                    temp.a = highlight.AlphaValue;
                    @object.renderer.material.color = temp;
                }
                else {
                    @object.renderer.material = materials.CirkulatoryMaterial;
                    @object.renderer.material.color = materials.CirkulatoryMaterial.color;
                    highlight.AlphaValue = 1;
                    temp = @object.renderer.material.color;
                    temp.a = highlight.AlphaValue;
                    @object.renderer.material.color = temp;
                }
            }
        }
    }

    /// <summary>
    /// Hides the current target and moves the camera to the nearest visible object with the same
    /// tag. If no other object with that tag is visible, FindClosestObjectTransformFromGO returns
    /// element 0 of the search.
    /// </summary>
    public virtual void Hide( ) {
        cam.currentTarget.renderer.enabled = false;
        cam.currentTarget.gameObject.layer = 2;

        GameObject[] targets = GameObject.FindGameObjectsWithTag( cam.currentTarget.tag );
        // Objects with this tag are searched across the whole scene, not only the loaded and
        // visible systems.
        Transform pickClosestObject = FindClosestObjectTransformFromGO( targets, cam.currentTarget.position );

        // The target is reassigned before the transition starts, since SmoothTransition sizes the
        // zoom from it.
        Vector3 hiddenPosition = cam.currentTarget.position;
        cam.currentTarget = pickClosestObject;
        StartCoroutine_Auto( SmoothTransition( hiddenPosition, pickClosestObject.position, cam.GetMover( ).position ) );
    }

    public virtual void HandleIsolation( ) {

    }

    public virtual void HandleRegionIsolation( ) {

    }

    /// <summary>
    /// Each frame lerps the mover from its present position toward the origin with a growing t, so
    /// it closes in faster than linearly. At about 60 fps t grows by roughly 0.083 per frame, and
    /// on the last pass, with t at or above 1, Lerp clamps and the position lands exactly on 0.
    /// </summary>
    public virtual System.Collections.IEnumerator ResetPan( ) {
        float startTime = 0;
        while ( startTime < 1 ) {
            startTime += Time.deltaTime * 5;
            var x = mover.transform.position;
            x.x = Mathf.Lerp( mover.transform.position.x, 0, startTime );
            mover.transform.position = x;
            var y = mover.transform.position;
            y.y = Mathf.Lerp( mover.transform.position.y, 0, startTime );
            mover.transform.position = y;
            var z = mover.transform.position;
            z.z = Mathf.Lerp( mover.transform.position.z, 0, startTime );
            mover.transform.position = z;
            yield return null;
        }
    }

    /// <summary>
    /// Moves the camera target to a given point, such as a group's centre. The GameObject created
    /// here only carries that position, and is destroyed when the move ends.
    /// </summary>
    public virtual System.Collections.IEnumerator SmoothTransitionGroup( Vector3 centerObject) {
        // The GameObject only carries the centre point, which CalculateTransitionDistance
        // receives.
        GameObject CenterOfMass = new GameObject();
        CenterOfMass.transform.position = centerObject;

        // The distance is sized from cam.currentTarget's collider, through
        // CalculateCameraDistance, not from this temporary object.
        float transitionDistance = CalculateTransitionDistance( CenterOfMass );

        float startTime = 0;

        while ( startTime < 1 ) {
            startTime += Time.deltaTime*2;
            // SmoothStep applied twice gives a stronger ease-in-out. For example, startTime 0.25
            // gives 0.156 after the first SmoothStep and about 0.066 after the second, while 0.5
            // stays 0.5.
            cam.targetPosition = Vector3.Lerp( cam.currentTarget.position, CenterOfMass.transform.position, Mathf.SmoothStep( 0, 1, Mathf.SmoothStep( 0, 1, startTime ) ) );
            // previousCameraDistance was just set to cam.distance by CalculateTransitionDistance,
            // so the zoom starts from where the camera already is.
            cam.distance = Mathf.Lerp( previousCameraDistance, transitionDistance, Mathf.SmoothStep( 0, 1, Mathf.SmoothStep( 0, 1, startTime ) ) );
            yield return null;
        }
        Destroy( CenterOfMass );
    }

    /// <summary>
    /// Moves the orbit point from old to current, returns the pan to the origin and eases the
    /// distance, all over about half a second (t grows by twice deltaTime). cam.isMoving is true
    /// for that time. Callers set cam.currentTarget before starting this, as Hide and ResetView do,
    /// because the distance and the final unfade both use it.
    /// </summary>
    public virtual System.Collections.IEnumerator SmoothTransition( Vector3 old, Vector3 current, Vector3 pan ) {
        cam.isMoving = true;

        float transitionDistance = CalculateTransitionDistance( cam.currentTarget );

        float startTime = 0;

        while ( startTime < 1 ) {
            startTime += Time.deltaTime*2;
            cam.targetPosition = Vector3.Lerp( old, current, Mathf.SmoothStep( 0, 1, Mathf.SmoothStep( 0, 1, startTime ) ) );
            mover.transform.position = Vector3.Lerp( pan, new Vector3( 0, 0, 0 ), Mathf.SmoothStep( 0, 1, Mathf.SmoothStep( 0, 1, startTime ) ) );
            cam.distance = Mathf.Lerp( previousCameraDistance, transitionDistance, Mathf.SmoothStep( 0, 1, Mathf.SmoothStep( 0, 1, startTime ) ) );
            yield return null;
        }
        cam.isMoving = false;
        zoomed = false;
        // inOffset is cleared first, so the early return in RemoveObjectsOutsideCutoffDistance
        // (offset without pan) does not skip this pass.
        if ( cam.inOffset ) {
            cam.inOffset = false;
            RemoveObjectsOutsideCutoffDistance( cam.targetPosition );
        }
        // The new target is unfaded, so it arrives fully visible even if an earlier see-through
        // step faded it.
        StartCoroutine_Auto( SmoothUnfadeObject( cam.currentTarget.collider ) );
        SwitchToSearchBoxPanel = false;
        SwitchToSearchBoxLabel = false;
    }

    /// <summary>
    /// Same animation as SmoothTransition, but it runs the cutoff pass on every call and leaves
    /// cam.inOffset as it is. With inOffset still set and no pan active, that pass returns early.
    /// </summary>
    public virtual System.Collections.IEnumerator SmoothTransitionSpecial( Vector3 old, Vector3 current, Vector3 pan ) {
        cam.isMoving = true;

        float transitionDistance = CalculateTransitionDistance( cam.currentTarget );

        float startTime = 0;

        while ( startTime < 1 ) {
            startTime += Time.deltaTime*2;
            cam.targetPosition = Vector3.Lerp( old, current, Mathf.SmoothStep( 0, 1, Mathf.SmoothStep( 0, 1, startTime ) ) );
            mover.transform.position = Vector3.Lerp( pan, new Vector3( 0, 0, 0 ), Mathf.SmoothStep( 0, 1, Mathf.SmoothStep( 0, 1, startTime ) ) );
            cam.distance = Mathf.Lerp( previousCameraDistance, transitionDistance, Mathf.SmoothStep( 0, 1, Mathf.SmoothStep( 0, 1, startTime ) ) );
            yield return null;
        }
        cam.isMoving = false;
        zoomed = false;
        RemoveObjectsOutsideCutoffDistance( cam.targetPosition );
        StartCoroutine_Auto( SmoothUnfadeObject( cam.currentTarget.collider ) );
        SwitchToSearchBoxPanel = false;
        SwitchToSearchBoxLabel = false;
    }

    /// <summary>
    /// Starts from the target-sized distance, adds a tenth of the default distance and subtracts a
    /// share of t = (1 - cutDistance) / 3 that depends on the band cutDistance falls in. Example:
    /// defaultDistance 5, calculated 0.8, cutDistance 0.6 gives 0.8 + 0.5 - 0.1333 × 0.5 ≈ 1.233.
    /// </summary>
    public virtual float CalculateTransitionDistance( object currentTarget ) {
        float transitionDistance = 0;

        // Also records cam.distance into currentCameraDistance and previousCameraDistance, which
        // the callers' lerps start from.
        CalculateCameraDistance();

        float diff = cam.defaultDistance/10;
        float t = (1 - cam.cutDistance)/3;
        // A cutDistance of exactly 0 uses the full t of 1 rather than 1/3.
        if ( cam.cutDistance == 0 ) t = 1;

        // The three bands are cut ≤ 0.3, 0.3 < cut ≤ 0.7 and cut > 0.7, with factors 1.4, 0.5 and
        // 0.1. Lower cut distances therefore pull the camera closer.
        if ( !( cam.cutDistance > 0.3f ) ) {
            transitionDistance = calculatedCameraDistance + diff - t*1.4f;
        }
        else if ( !( cam.cutDistance <= 0.3f ) && !( cam.cutDistance > 0.7f ) ) {
            transitionDistance = calculatedCameraDistance + diff - t*.5f;
        }
        else if ( !( cam.cutDistance <= 0.7f  ) ) {
            transitionDistance = calculatedCameraDistance + diff - t*.1f;
        }

        return transitionDistance;
    }

    /// <summary>
    /// For a group, only the descendants that are neither groups nor microlabels are painted. The
    /// group transform itself is skipped.
    /// </summary>
    public virtual void HighlightObject( Transform target ) {
        if ( target.tag == "group" ) {
            Transform[] childrenInGroup = target.GetComponentsInChildren<Transform>( );
            for ( int i = 0; i < childrenInGroup.Length; i++ ) {
                if ( childrenInGroup[i].tag != "group" && childrenInGroup[i].tag != "microlabel" ) {
                    HandleObjectHighlight( childrenInGroup[i] );
                }
            }
        }
        else {
            HandleObjectHighlight( target );
        }
    }

    /// <summary>
    /// Restores every object of the loaded and visible systems, including objects that were never
    /// highlighted.
    /// </summary>
    public virtual void RemoveHighlightFromAllObjects() {
        for ( int i = 0; i < TrackingControl.Systems.Length; i++ ) {
            if ( TrackingControl.Systems[i].isLoaded && TrackingControl.Systems[i].isVisible ) {
                GameObject[] skeletalObjects = GameObject.FindGameObjectsWithTag( TrackingControl.Systems[i].tag );
                for ( int j = 0; j < skeletalObjects.Length; j++ ) {
                    RemoveHighlight( skeletalObjects[ j ].transform );
                }
            }
        }
    }

    /// <summary>
    /// The group path restores four system tags inline. The single-object path goes through
    /// RestoreMaterials, which also covers the urinary, digestive, reproductive and respiratory
    /// tags. Both then hide again any object that HandleObjectHighlight had shown only for
    /// highlighting.
    /// </summary>
    public virtual void RemoveHighlight( Transform target ) {
        if ( target.tag == "group" ) {
            Transform[] childrenInGroup = target.GetComponentsInChildren<Transform>( );
            for ( int i = 0; i < childrenInGroup.Length; i++ ) {
                // This runs for every transform, including the group itself. Each use below sits
                // under a system tag or behind the && in the final check, so group and microlabel
                // transforms never reach highlightScript.
                Highlight highlightScript = childrenInGroup[i].GetComponent<Highlight>( );

                if ( childrenInGroup[i].tag == "skeletalSystem" ) {
                        if ( highlightScript.AlphaValue < 1 ) {
                            // Faded bones with several materials keep those materials but switch
                            // each to a transparent shader, take the bone colour and get the
                            // stored alpha. Single-material ones instead move to the shared
                            // Transparent material.
                            if ( childrenInGroup[i].renderer.materials.Length > 1 ) {
                                for ( int j = 0; j < childrenInGroup[i].renderer.materials.Length; j++ ) {
                                    childrenInGroup[i].renderer.materials[ j ].shader = Shader.Find( "Transparent/Specular" );
                                    childrenInGroup[i].renderer.materials[ j ].color = materials.SkeletonMaterial.color;
                                    Color temp = childrenInGroup[i].renderer.materials[ j ].color;
                                    temp.a = highlightScript.AlphaValue;
                                    childrenInGroup[i].renderer.materials[ j ].color = temp;
                                }
                            }
                            else {
                                childrenInGroup[i].renderer.material = materials.Transparent;
                                childrenInGroup[i].renderer.material.color = materials.SkeletonMaterial.color;
                                Color temp = childrenInGroup[i].renderer.material.color;
                                temp.a = highlightScript.AlphaValue;
                                childrenInGroup[i].renderer.material.color = temp;
                            }
                        }
                        else {
                            if ( childrenInGroup[i].renderer.materials.Length > 1 ) {
                                // Opaque two-material bones get the bone colour on material 0 and
                                // the cartilage colour on material 1.
                                childrenInGroup[i].renderer.materials[ 0 ].color = materials.SkeletonMaterial.color;
                                Color temp = childrenInGroup[i].renderer.materials[ 0 ].color;
                                temp.a = highlightScript.AlphaValue;
                                childrenInGroup[i].renderer.materials[ 0 ].color = temp;

                                childrenInGroup[i].renderer.materials[ 1 ].color = materials.CartilageMaterial.color;
                                Color temp1 = childrenInGroup[i].renderer.materials[ 1 ].color;
                                temp1.a = highlightScript.AlphaValue;
                                childrenInGroup[i].renderer.materials[ 1 ].color = temp1;
                            }
                            else {
                                if ( highlightScript.ObjectMaterial != null ) {
                                    childrenInGroup[i].renderer.material = highlightScript.ObjectMaterial;
                                    Color temp = childrenInGroup[i].renderer.material.color;
                                    temp.a = highlightScript.AlphaValue;
                                    childrenInGroup[i].renderer.material.color = temp;
                                }
                                else {
                                    childrenInGroup[i].renderer.material = materials.SkeletonMaterial;
                                    Color temp = childrenInGroup[i].renderer.material.color;
                                    temp.a = highlightScript.AlphaValue;
                                    childrenInGroup[i].renderer.material.color = temp;
                                }
                            }
                        }
                    }
                if ( childrenInGroup[i].tag == "muscularSystem" ) {
                    if ( highlightScript.AlphaValue < 1 ) {
                        childrenInGroup[i].renderer.material = materials.Transparent;
                        childrenInGroup[i].renderer.material.color = materials.MuscleMaterial.color;
                        Color temp = childrenInGroup[i].renderer.material.color;
                        temp.a = highlightScript.AlphaValue;
                        childrenInGroup[i].renderer.material.color = temp;
                    }
                    else {
                        if ( highlightScript.ObjectMaterial != null ) {
                            childrenInGroup[i].renderer.material = highlightScript.ObjectMaterial;
                            Color temp = childrenInGroup[i].renderer.material.color;
                            temp.a = highlightScript.AlphaValue;
                            childrenInGroup[i].renderer.material.color = temp;
                        }
                        else {
                            childrenInGroup[i].renderer.material = materials.MuscleMaterial;
                            Color temp = childrenInGroup[i].renderer.material.color;
                            temp.a = highlightScript.AlphaValue;
                            childrenInGroup[i].renderer.material.color = temp;
                        }
                    }
                }
                if ( childrenInGroup[i].tag == "cirkulatorySystem" ) {
                    if ( highlightScript.AlphaValue < 1 ) {
                        childrenInGroup[i].renderer.material = materials.Transparent;
                        childrenInGroup[i].renderer.material.color = materials.CirkulatoryMaterial.color;
                        Color temp = childrenInGroup[i].renderer.material.color;
                        temp.a = highlightScript.AlphaValue;
                        childrenInGroup[i].renderer.material.color = temp;
                    }
                    else {
                        if ( highlightScript.ObjectMaterial != null ) {
                            childrenInGroup[i].renderer.material = highlightScript.ObjectMaterial;
                            Color temp = childrenInGroup[i].renderer.material.color;
                            temp.a = highlightScript.AlphaValue;
                            childrenInGroup[i].renderer.material.color = temp;
                        }
                        else {
                            childrenInGroup[i].renderer.material = materials.CirkulatoryMaterial;
                            Color temp = childrenInGroup[i].renderer.material.color;
                            temp.a = highlightScript.AlphaValue;
                            childrenInGroup[i].renderer.material.color = temp;
                        }
                    }
                }
                if ( childrenInGroup[i].tag == "nervousSystem" ) {
                    if ( highlightScript.AlphaValue < 1 ) {
                        childrenInGroup[i].renderer.material = materials.Transparent;
                        childrenInGroup[i].renderer.material.color = materials.NervousMaterial.color;
                        Color temp = childrenInGroup[i].renderer.material.color;
                        temp.a = highlightScript.AlphaValue;
                        childrenInGroup[i].renderer.material.color = temp;
                    }
                    else {
                        if ( highlightScript.ObjectMaterial != null ) {
                            childrenInGroup[i].renderer.material = highlightScript.ObjectMaterial;
                            Color temp = childrenInGroup[i].renderer.material.color;
                            temp.a = highlightScript.AlphaValue;
                            childrenInGroup[i].renderer.material.color = temp;
                        }
                        else {
                            childrenInGroup[i].renderer.material = materials.NervousMaterial;
                            Color temp = childrenInGroup[i].renderer.material.color;
                            temp.a = highlightScript.AlphaValue;
                            childrenInGroup[i].renderer.material.color = temp;
                        }
                    }
                }
                // turnInvisible marks an object that was shown only for the highlight. It is
                // hidden and put back on layer 2 once the highlight ends.
                if ( childrenInGroup[i].tag != "group" && childrenInGroup[i].tag != "microlabel" && highlightScript.turnInvisible == true ) {
                    highlightScript.turnInvisible = false;
                    childrenInGroup[i].renderer.enabled = false;
                    childrenInGroup[i].gameObject.layer = 2;
                }
            }
        }
        else {
            Highlight highlightScript = target.GetComponent<Highlight>( );
            RestoreMaterials( target );
            if ( highlightScript.turnInvisible == true ) {
                highlightScript.turnInvisible = false;
                target.renderer.enabled = false;
                target.gameObject.layer = 2;
            }
        }
    }
    /// <summary>
    /// Paints the highlight colour on every material. Translucent materials first get the
    /// "Specular" shader. The three-value Color has alpha 1, so a highlighted object is always
    /// drawn opaque. Hidden objects are switched on and marked turnInvisible, so RemoveHighlight
    /// hides them again.
    /// </summary>
    public virtual void HandleObjectHighlight( Transform target ) {
        Highlight highlightScript = target.gameObject.GetComponent<Highlight>( );

        if ( target.renderer.enabled ) {
            if ( target.renderer.materials.Length > 1 ) {
                if ( highlightScript.AlphaValue < 1 ) {
                    for ( int i = 0; i < target.renderer.materials.Length; i++ ) {
                        // Shader.Find runs once per material on each call.
                        target.renderer.materials[ i ].shader = Shader.Find( "Specular" );
                        Color temp = target.renderer.materials[i].color;
                        temp.a = 1;
                        target.renderer.materials[i].color = temp;
                        target.renderer.materials[i].color = new Color( 2, 1, 0.3f );
                    }
                }
                else {
                    for ( int i = 0; i < target.renderer.materials.Length; i++ ) {
                        target.renderer.materials[i].color = new Color( 2, 1, 0.3f );
                    }
                }
            }
            else {
                if ( highlightScript.AlphaValue < 1 ) {
                    target.renderer.material.shader = Shader.Find( "Specular" );
                    Color temp = target.renderer.material.color;
                    temp.a = 1;
                    target.renderer.material.color = temp;
                    target.renderer.material.color = new Color( 2, 1, 0.3f );
                }
                else {
                    target.renderer.material.color = new Color( 2, 1, 0.3f );
                }
            }
        }
        else {
            target.renderer.enabled = true;
            target.gameObject.layer = 0;
            highlightScript.turnInvisible = true;
            if ( target.renderer.materials.Length > 1 ) {
                if ( highlightScript.AlphaValue < 1 ) {
                    for ( int i = 0; i < target.renderer.materials.Length; i++ ) {
                        target.renderer.materials[i].shader = Shader.Find( "Specular" );
                        Color temp = target.renderer.materials[i].color;
                        temp.a = 1;
                        target.renderer.materials[i].color = temp;
                        target.renderer.materials[i].color = new Color( 2, 1, 0.3f );
                    }
                }
                else {
                    for ( int i = 0; i < target.renderer.materials.Length; i++ ) {
                        target.renderer.materials[i].color = new Color( 2, 1, 0.3f );
                    }
                }
            }
            else {
                if ( highlightScript.AlphaValue < 1 ) {
                    target.renderer.material.shader = Shader.Find( "Specular" );
                    Color temp = target.renderer.material.color;
                    temp.a = 1;
                    target.renderer.material.color = temp;
                    target.renderer.material.color = new Color( 2, 1, 0.3f );
                }
                else {
                    target.renderer.material.color = new Color( 2, 1, 0.3f );
                }
            }
        }
    }

    /// <summary>
    /// Does nothing while the capsule is still restoring and stops early while a quiz is on.
    /// Otherwise it restores the target's colour, shows everything at full alpha, moves to the
    /// dummy-tagged object and then resets rotation, distance and every mode counter.
    /// </summary>
    public virtual System.Collections.IEnumerator ResetView() { 
        if(this.capsule.isRestoreOver)
		{
            if ( GetQuizState() == QuizState.ON ) {
                UnityEngine.Debug.Log( "quiz state is on" );
                yield break; 
            }

            // Runs before the target changes, so the colour is restored on the object that was
            // selected.
            RestoreColor( this.cam.currentTarget );
            if ( this.cam.currentTarget.transform.name != "dummy" ) {
                UnhideAll( );
                RestoreAlpha( );
                // The check above tests the name "dummy", while this lookup is by tag, so an
                // object must carry that tag for the reset to find it.
                this.cam.currentTarget = GameObject.FindWithTag( "dummy" ).transform;

                Vector3 oldTarget = this.cam.targetPosition;
                // The transition runs alongside the loop below, which eases rotation to zero and
                // distance to the default over about half a second.
                StartCoroutine_Auto( SmoothTransition( oldTarget, this.cam.currentTarget.position, this.cam.GetMover( ).position ) );

                float tempX = this.cam.GetXRot( );
                float tempY = this.cam.GetYRot( );
                float tempD = this.cam.distance;

                float startTime = 0;
                while ( startTime < 1 ) {
                    startTime += Time.deltaTime*2;
                    // Plain Lerp with a growing t, so the rotation reaches exactly 0 on the pass
                    // where t passes 1.
                    this.cam.SetXRot( Mathf.Lerp( tempX, 0, startTime ) );
                    this.cam.SetYRot( Mathf.Lerp( tempY, 0, startTime ) );
                    this.cam.distance = Mathf.Lerp( tempD, this.cam.defaultDistance, startTime );
                    yield return null;
                }
            }
			
            // The int overload of Random.Range excludes its upper bound, so this picks 0 or 1: an
            // even chance of either rotation direction.
            if ( UnityEngine.Random.Range( 0, 2 ) != 0 ) this.cam.RotationDirection = 1;
            else this.cam.RotationDirection = -1;

            this.currentViewState = 0;
            this.bForward = true;
            this.currentObjectState = 0;
            this.currentSeeThroughState = 0;
            // With the mode reset to 0, this restores the mesh colliders, shows everything again
            // and sets full alpha.
            SeeThroughControl( );
            
            this.HelpSystemScript.SetLabel("RMB + Rotate Mouse to Orbit Camera, LMB + Mouse Up/Down (or Mouse Scroll) to Zoom In/Out");
            GUIPlanesTxtScript.SetLabel("Anatomical terms of location");
        }
    }

    /// <summary>
    /// Sets every loaded, visible system back to alpha 1 and back to its base material. It chooses
    /// by Systems index: index 0 handles two-material bones, and each other index has its own
    /// fallback material for objects without their own.
    /// </summary>
    public virtual void RestoreAlpha( ) {
        Highlight highlightScript = null;
        for ( int i = 0; i < TrackingControl.Systems.Length; i++ ) {
            if ( TrackingControl.Systems[i].isLoaded && TrackingControl.Systems[i].isVisible ) {
                GameObject[] group = GameObject.FindGameObjectsWithTag( TrackingControl.Systems[i].tag );

                if ( i == 0 ) {
                    for ( int j = 0; j < group.Length; j++ ) {
                        highlightScript = group[j].GetComponent<Highlight>( );
                        if ( group[j].renderer.materials.Length > 1 ) {
                            // AlphaValue is set to 1 first, so later restores and fades read the
                            // object as opaque.
                            highlightScript.AlphaValue = 1;
                            Color temp = group[j].renderer.materials[0].color;
                            temp.a = highlightScript.AlphaValue;
                            group[j].renderer.materials[0].color = temp;
                            Color temp1 = group[j].renderer.materials[1].color;
                            temp1.a = highlightScript.AlphaValue;
                            group[j].renderer.materials[1].color = temp1;
                            // Shaders change after the alpha writes, and the colour writes that
                            // follow replace those alphas with the bone and cartilage colours.
                            group[j].renderer.materials[0].shader = Shader.Find( "Specular" );
                            group[j].renderer.materials[1].shader = Shader.Find( "Specular" );
                            group[j].renderer.materials[0].color = materials.SkeletonMaterial.color;
                            group[j].renderer.materials[1].color = materials.CartilageMaterial.color;
                        }
                        else {
                            if ( highlightScript.ObjectMaterial != null ) {
                                highlightScript.AlphaValue = 1;
                                // Alpha 1 goes to the outgoing material. The renderer then takes
                                // the own or default material, whose own colour and alpha apply
                                // from then on.
                                Color temp = group[j].renderer.material.color;
                                temp.a = highlightScript.AlphaValue;
                                group[j].renderer.material.color = temp;
                                group[j].renderer.material = highlightScript.ObjectMaterial;
                            }
                            else {
                                highlightScript.AlphaValue = 1;
                                Color temp = group[j].renderer.material.color;
                                temp.a = highlightScript.AlphaValue;
                                group[j].renderer.material.color = temp;
                                group[j].renderer.material = materials.SkeletonMaterial;
                            }
                        }
                    }
                }
                if ( i == 1 ) {
                    for ( int j = 0; j < group.Length; j++ ) {
                        highlightScript = group[j].GetComponent<Highlight>( );
                        if ( highlightScript.ObjectMaterial != null ) {
                            highlightScript.AlphaValue = 1;
                            Color temp = group[j].renderer.material.color;
                            temp.a = highlightScript.AlphaValue;
                            group[j].renderer.material.color = temp;
                            group[j].renderer.material = highlightScript.ObjectMaterial;
                        }
                        else {
                            highlightScript.AlphaValue = 1;
                            Color temp = group[j].renderer.material.color;
                            temp.a = highlightScript.AlphaValue;
                            group[j].renderer.material.color = temp;
                            group[j].renderer.material = materials.MuscleMaterial;
                        }
                    }
                }
                if ( i == 7 ) {
                    for ( int j = 0; j < group.Length; j++ ) {
                        highlightScript = group[j].GetComponent<Highlight>( );
                        if ( highlightScript.ObjectMaterial != null ) {
                            highlightScript.AlphaValue = 1;
                            Color temp = group[j].renderer.material.color;
                            temp.a = highlightScript.AlphaValue;
                            group[j].renderer.material.color = temp;
                            group[j].renderer.material = highlightScript.ObjectMaterial;
                        }
                        else {
                            highlightScript.AlphaValue = 1;
                            Color temp = group[j].renderer.material.color;
                            temp.a = highlightScript.AlphaValue;
                            group[j].renderer.material.color = temp;
                            group[j].renderer.material = materials.NervousMaterial;
                        }
                    }
                }

                if ( i == 5 ) {
                    for ( int j = 0; j < group.Length; j++ ) {
                        highlightScript = group[j].GetComponent<Highlight>( );
                        if ( highlightScript.ObjectMaterial != null ) {
                            highlightScript.AlphaValue = 1;
                            Color temp = group[j].renderer.material.color;
                            temp.a = highlightScript.AlphaValue;
                            group[j].renderer.material.color = temp;
                            group[j].renderer.material = highlightScript.ObjectMaterial;
                        }
                        else {
                            highlightScript.AlphaValue = 1;
                            Color temp = group[j].renderer.material.color;
                            temp.a = highlightScript.AlphaValue;
                            group[j].renderer.material.color = temp;
                            group[j].renderer.material = materials.NervousMaterial;
                        }
                    }
                }
                if ( i == 2 ) {
                    for ( int j = 0; j < group.Length; j++ ) {
                        highlightScript = group[j].GetComponent<Highlight>( );
                        if ( highlightScript.ObjectMaterial != null ) {
                            highlightScript.AlphaValue = 1;
                            Color temp = group[j].renderer.material.color;
                            temp.a = highlightScript.AlphaValue;
                            group[j].renderer.material.color = temp;
                            group[j].renderer.material = highlightScript.ObjectMaterial;
                        }
                        else {
                            highlightScript.AlphaValue = 1;
                            Color temp = group[j].renderer.material.color;
                            temp.a = highlightScript.AlphaValue;
                            group[j].renderer.material.color = temp;
                            group[j].renderer.material = materials.NervousMaterial;
                        }
                    }
                }
                if ( i == 4 ) {
                    for ( int j = 0; j < group.Length; j++ ) {
                        highlightScript = group[j].GetComponent<Highlight>( );
                        if ( highlightScript.ObjectMaterial != null ) {
                            highlightScript.AlphaValue = 1;
                            Color temp = group[j].renderer.material.color;
                            temp.a = highlightScript.AlphaValue;
                            group[j].renderer.material.color = temp;
                            group[j].renderer.material = highlightScript.ObjectMaterial;
                        }
                        else {
                            highlightScript.AlphaValue = 1;
                            Color temp = group[j].renderer.material.color;
                            temp.a = highlightScript.AlphaValue;
                            group[j].renderer.material.color = temp;
                            group[j].renderer.material = materials.NervousMaterial;
                        }
                    }
                }
                if ( i == 3 ) {
                    for ( int j = 0; j < group.Length; j++ ) {
                        highlightScript = group[j].GetComponent<Highlight>( );
                        if ( highlightScript.ObjectMaterial != null ) {
                            highlightScript.AlphaValue = 1;
                            Color temp = group[j].renderer.material.color;
                            temp.a = highlightScript.AlphaValue;
                            group[j].renderer.material.color = temp;
                            group[j].renderer.material = highlightScript.ObjectMaterial;
                        }
                        else {
                            highlightScript.AlphaValue = 1;
                            Color temp = group[j].renderer.material.color;
                            temp.a = highlightScript.AlphaValue;
                            group[j].renderer.material.color = temp;
                            group[j].renderer.material = materials.NervousMaterial;
                        }
                    }
                }
                if ( i == 6 ) {
                    for ( int j = 0; j < group.Length; j++ ) {
                        highlightScript = group[j].GetComponent<Highlight>( );
                        if ( highlightScript.ObjectMaterial != null ) {
                            highlightScript.AlphaValue = 1;
                            Color temp = group[j].renderer.material.color;
                            temp.a = highlightScript.AlphaValue;
                            group[j].renderer.material.color = temp;
                            group[j].renderer.material = highlightScript.ObjectMaterial;
                        }
                        else {
                            highlightScript.AlphaValue = 1;
                            Color temp = group[j].renderer.material.color;
                            temp.a = highlightScript.AlphaValue;
                            group[j].renderer.material.color = temp;
                            group[j].renderer.material = materials.CirkulatoryMaterial;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Applies the see-through mode. 0 makes the capsule solid, restores mesh colliders, shows
    /// everything opaque and trims to the cutoff sphere if a target is chosen. 1 only makes the
    /// capsule a trigger. 2 also hides every translucent object.
    /// </summary>
    public virtual void SeeThroughControl( ) {
        if ( capsule.isRestoreOver ) {
            switch ( currentSeeThroughState ) {
                case 0:
                    capsuleCollider.collider.isTrigger = false;
                    this.capsule.RestoreMeshColliders( );
                    UnhideAll( );
                    RestoreAlpha( );
                    if ( cam.currentTarget.name != "Center" )
                        RemoveObjectsOutsideCutoffDistance( cam.targetPosition );
                    break;
                case 1:
                    capsuleCollider.collider.isTrigger = true;
                    break;
                case 2:
                    capsuleCollider.collider.isTrigger = true;
                    // Hiding runs before RestoreAlpha because alpha below 1 is what marks an
                    // object as translucent. Afterwards the hidden objects are reset to opaque for
                    // when they are shown again.
                    HideTransparentObjects( );
                    RestoreAlpha( );
                    break;
                default:
                    UnityEngine.Debug.Log( "We are in the unkonwn mode " + this.currentSeeThroughState );
                    break;
            }
        }
    }

    public virtual void SetCurrentSeeThroughState( seeThroughState state ) {
        currentSeeThroughState = (int)state;
    }

    /// <summary>
    /// Only switches renderers off. Layer and Highlight.hidden stay as they were, so later passes
    /// that check hidden can show these objects again.
    /// </summary>
    public virtual void HideTransparentObjects( ) {
        for ( int i = 0; i < TrackingControl.Systems.Length; i++ ) {
            if ( TrackingControl.Systems[i].isLoaded && TrackingControl.Systems[i].isVisible ) {
                GameObject[] group = GameObject.FindGameObjectsWithTag( TrackingControl.Systems[i].tag );
                for ( int j = 0; j < group.Length; j++ ) {
                    if ( group[j].renderer.material.color.a < 1 ) group[j].renderer.enabled = false;
                }
            }
        }
    }

    /// <summary>
    /// Hides everything but the objects named like the target, turns off the target's Highlight
    /// component and zooms in to its size.
    /// </summary>
    public virtual void Isolate( ) {
        HideObjectsExcept( ReturnCameraTargetName( ) );
        CameraTargetHighlightActive( false );
        CalculateCameraDistance( );
        StartCoroutine_Auto( ZoomInObject( currentCameraDistance, calculatedCameraDistance ) );
        // Set after the coroutine starts so the next zoom begins from the isolated distance.
        // previousCameraDistance still holds the distance before isolation.
        currentCameraDistance = calculatedCameraDistance;
    }

    public virtual void ShowSelectionOnly( ) {
        HideObjectsExcept( ReturnCameraTargetName( ) );
    }

    /// <summary>
    /// Undoes Isolate. The zoom returns to previousCameraDistance, which holds the distance from
    /// the last CalculateCameraDistance call, normally the one inside Isolate. The cutoff pass then
    /// trims the view to the region around the target again.
    /// </summary>
    public virtual void Unisolate( ) {
        UnhideObjectsExcept( ReturnCameraTargetName( ) );
        CameraTargetHighlightActive( true );
        StartCoroutine_Auto( ZoomOutObject( cam.distance, previousCameraDistance ) );
        currentCameraDistance = previousCameraDistance;
        RemoveObjectsOutsideCutoffDistance( cam.targetPosition );
    }

    /// <summary>
    /// Ignored while no real target is selected. Highlighting stays enabled, unlike Isolate.
    /// </summary>
    public virtual void IsolateRegion( ) {
        if ( cam.currentTarget.name != "Center" ) {
            CameraTargetHighlightActive( true );
            IsolateRegionBasedOnDistance( );
        }
    }

    /// <summary>
    /// For each loaded, visible system, hides all of its objects, then shows those whose colliders
    /// overlap a fixed 0.3 sphere around the camera's target point. Objects flagged hidden inside
    /// the sphere have the flag cleared and are made solid.
    /// </summary>
    public virtual void IsolateRegionBasedOnDistance( ) {
        for ( int i = 0; i < TrackingControl.Systems.Length; i++ ) {
            if ( TrackingControl.Systems[i].isLoaded && TrackingControl.Systems[i].isVisible ) {
                // The sphere has the same centre and radius for every system, so each pass gets
                // the same colliders and keeps only those with its own tag.
                Collider[] collidersInRegion = Physics.OverlapSphere( cam.targetPosition, 0.3f );
                GameObject[] skeletalObjects = GameObject.FindGameObjectsWithTag( TrackingControl.Systems[i].tag );
                for ( int j = 0; j < skeletalObjects.Length; j++ ) {
                    skeletalObjects[ j ].renderer.enabled = false;
                    skeletalObjects[ j ].gameObject.layer = 2;
                }
                for ( int j = 0; j < collidersInRegion.Length; j++ ) {
                    Highlight highlightScript = collidersInRegion[ j ].gameObject.GetComponent<Highlight>( );
                    if ( collidersInRegion[ j ].tag == TrackingControl.Systems[i].tag ) {
                        if ( highlightScript.hidden == true ) {
                            highlightScript.hidden = false;
                            collidersInRegion[ j ].renderer.enabled = true;
                            collidersInRegion[ j ].gameObject.layer = 0;
                            MakeObjectSolid( collidersInRegion[ j ].gameObject.transform );
                        }
                        else {
                            collidersInRegion[ j ].renderer.enabled = true;
                            collidersInRegion[ j ].gameObject.layer = 0;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Looks up the radius for one system by tag and shows that system only inside the sphere,
    /// while objects of other visible systems that are already shown stay shown. An unknown tag
    /// leaves the radius at 0. The sphere is centred on cam.targetPosition, not on center.
    /// </summary>
    public virtual void RemoveIndividualSystemObjectsOutsideCutoffDistance( Vector3 center, string tag ) {
        Highlight highlightScript = null;
        float RegionDistance = 0;
        switch ( tag ) {
            // This switch pairs each system tag with its Systems index. The other passes rely on
            // the same pairing.
            case "skeletalSystem": RegionDistance = TrackingControl.Systems[ 0 ].radius;
                break;
            case "muscularSystem": RegionDistance = TrackingControl.Systems[ 1 ].radius;
                break;
            case "nervousSystem": RegionDistance = TrackingControl.Systems[ 7 ].radius;
                break;
            case "cirkulatorySystem": RegionDistance = TrackingControl.Systems[ 6 ].radius;
                break;
            case "respiratorySystem": RegionDistance = TrackingControl.Systems[ 5 ].radius;
                break;
            case "urinarySystem": RegionDistance = TrackingControl.Systems[ 2 ].radius;
                break;
            case "digestiveSystem": RegionDistance = TrackingControl.Systems[ 3 ].radius;
                break;
            case "reproductiveSystem": RegionDistance = TrackingControl.Systems[ 4 ].radius;
                break;
            
        }

        // Runs only in views 0 and 1. In ISOLATED the call changes nothing.
        if ( currentViewState == 0 || currentViewState == 1 ) {
            Collider[] objectsInRegion = Physics.OverlapSphere( cam.targetPosition, RegionDistance );
            List<Transform> objectsToDisplay = new List<Transform>();
            for ( int i = 0; i < objectsInRegion.Length; i++ ) {
                highlightScript = objectsInRegion[ i ].gameObject.GetComponent<Highlight>( );
                if ( objectsInRegion[ i ].tag == tag && highlightScript.hidden != true ) {
                    objectsToDisplay.Add( objectsInRegion[ i ].transform );
                }
            }
            for ( int k = 0; k < TrackingControl.Systems.Length; k++ ) {
                // Objects of the other systems are collected before the hide-all below, so their
                // current visibility survives that step.
                if ( TrackingControl.Systems[k].isLoaded && TrackingControl.Systems[k].isVisible && TrackingControl.Systems[k].tag != tag ) { // visible
                    GameObject[] otherSkeletalObjects = GameObject.FindGameObjectsWithTag( TrackingControl.Systems[k].tag );
                    for ( int l = 0; l < otherSkeletalObjects.Length; l++ ) {
                        if ( otherSkeletalObjects[ l ].renderer.enabled ) objectsToDisplay.Add( otherSkeletalObjects[ l ].transform );
                    }
                }
            }
            // Assigns this same list, so visibleObjects then holds both this system's objects in
            // the sphere and the other systems' shown objects.
            if ( currentSeeThroughState == 2 ) visibleObjects = objectsToDisplay;
            for ( int k = 0; k < TrackingControl.Systems.Length; k++ ) {
                if ( TrackingControl.Systems[k].isLoaded && TrackingControl.Systems[k].isVisible ) { // visible
                    GameObject[] skeletalObjects = GameObject.FindGameObjectsWithTag( TrackingControl.Systems[k].tag );
                    for ( int l = 0; l < skeletalObjects.Length; l++ ) {
                        skeletalObjects[ l ].renderer.enabled = false;
                        skeletalObjects[ l ].gameObject.layer = 2;
                    }
                }
            }
            for ( int j = 0; j < objectsToDisplay.Count; j++ ) {
                highlightScript = objectsToDisplay[ j ].gameObject.GetComponent<Highlight>( );
                if ( highlightScript.hidden != true ) {
                    objectsToDisplay[ j ].renderer.enabled = true;
                    objectsToDisplay[ j ].gameObject.layer = 0;
                    // Shown objects that are still highlighted have the highlight removed, which
                    // also hides them again if they were turnInvisible.
                    if ( highlightScript.highlighted ) RemoveHighlight( objectsToDisplay[ j ] );
                }
            }
        }
    }

    /// <summary>
    /// Puts every system's cutoff radius back to 1.4 around the camera target.
    /// </summary>
    public virtual void ResetRadius( ) {
        for ( int j = 0; j < TrackingControl.Systems.Length; j++ ) {
            TrackingControl.Systems[ j ].radius = 1.4f;
        }
    }

    /// <summary>
    /// In views 0 and 1, hides every loaded, visible system and shows again only the objects whose
    /// colliders overlap a sphere of that system's radius around center and are not flagged hidden.
    /// Example: with a skeletal radius of 1.4, bones whose colliders reach within 1.4 of center
    /// stay visible.
    /// </summary>
    public virtual void RemoveObjectsOutsideCutoffDistance( Vector3 center ) {
        Highlight highlightScript = null;
        // A hidden target is de-highlighted first, so an object shown only for highlighting goes
        // back to hidden before the pass.
        if ( !this.cam.currentTarget.renderer.enabled ) RemoveHighlight( this.cam.currentTarget );
        // While the camera is offset and not panning, only that de-highlight happens.
        if ( cam.inOffset && !cam.inPan ) return;

        if ( currentViewState == 0 || currentViewState == 1 ) {
            List<Transform> objectsToDisplay = new List<Transform>();
            for ( int i = 0; i < TrackingControl.Systems.Length; i++ ) {
                if ( TrackingControl.Systems[i].isLoaded && TrackingControl.Systems[i].isVisible ) {
                    // Each system is collected and then hidden, one system at a time. Showing
                    // happens afterwards for all of them in a single loop.
                    Collider[] objectsInRegion = Physics.OverlapSphere( center, TrackingControl.Systems[ i ].radius );
                    for ( int j = 0; j < objectsInRegion.Length; j++ ) {
                        highlightScript = objectsInRegion[ j ].gameObject.GetComponent<Highlight>( );
                        if ( objectsInRegion[ j ].tag == TrackingControl.Systems[ i ].tag && highlightScript.hidden != true ) {
                            objectsToDisplay.Add( objectsInRegion[ j ].transform );
                        }
                    }
                    GameObject[] skeletalObjects = GameObject.FindGameObjectsWithTag( TrackingControl.Systems[ i ].tag );
                    for ( int k = 0; k < skeletalObjects.Length; k++ ) {
                        skeletalObjects[ k ].renderer.enabled = false;
                        skeletalObjects[ k ].gameObject.layer = 2;
                    }
                }
            }
            if ( currentSeeThroughState == 2 ) visibleObjects = objectsToDisplay;
            for ( int i = 0; i < objectsToDisplay.Count; i++ ) {
                if ( !objectsToDisplay[ i ].gameObject.GetComponent<Highlight>( ).hidden ) {
                    objectsToDisplay[ i ].renderer.enabled = true;
                    objectsToDisplay[ i ].gameObject.layer = 0;
                    if ( objectsToDisplay[ i ].gameObject.GetComponent<Highlight>( ).highlighted ) RemoveHighlight( objectsToDisplay[ i ] );
                    // While offset, every object that stays visible loses its highlight colour,
                    // not only those marked highlighted.
                    if ( cam.inOffset ) RemoveHighlight( objectsToDisplay[ i ] );
                }
            }
        }

    }

    public virtual System.Collections.IEnumerator Wait() {
        yield return new WaitForSeconds( 1 );
    }
    // groups
    public virtual void IsolateGroupsFromSystem() {
        if ( cam.currentTarget.tag != "dummy" ) {
            if ( capsule.isRestoreOver ) {
                if ( selection != null ) {
                    // A change of target restarts the cycle at the outermost group.
                    if ( selection.name != cam.currentTarget.name ) isInitializationDone = false;
                }
                if ( !isInitializationDone ) {
                    HelpSystemScript.SetLabel( "Cycle through groups (G)" );
                    selection = cam.currentTarget;
                    groupList = ConstructArray();
                    groupCount = 0;
                    forwardCount = true;
                    isInitializationDone = true;
                }
                for ( int i = 0; i < TrackingControl.Systems.Length; i++ ) {
                    if ( TrackingControl.Systems[i].isLoaded && TrackingControl.Systems[i].isVisible ) {
                        GameObject[] skeletalObjects = GameObject.FindGameObjectsWithTag( TrackingControl.Systems[i].tag );
                        for ( int j = 0; j < skeletalObjects.Length; j++ ) {
                            skeletalObjects[ j ].renderer.enabled = false;
                            skeletalObjects[ j ].layer = 2;
                        }
                    }
                }

                // Shows the entry at the current index first. The index then moves for the next
                // call.
                Unhide( groupList[ groupCount ] as Transform );

                if ( forwardCount ) groupCount++;
                else groupCount--;
                // A list of one entry has no other end, so the count stays at 0.
                groupCount = Mathf.Clamp( groupCount, 0, groupList.length - 1 );

                // Reaching the last entry reverses the direction, and returning to 0 makes it
                // forward again.
                if ( groupCount == groupList.length - 1 ) forwardCount = false;
                else if ( groupCount == 0 ) forwardCount = true;
            }
        }
        else {
            HelpSystemScript.SetLabel( "You have to select an object first" );
        }
    }

    /// <summary>
    /// Collects the target's ancestors while they are tagged "group", stopping at the one named
    /// "Skeletal System" for skeletal targets. It reverses them to run outermost first and appends
    /// the target. Example: target under Skull under Skeletal System gives [Skull, target].
    /// </summary>
    public virtual UnityScript.Lang.Array ConstructArray() {
        UnityScript.Lang.Array groupArray = new UnityScript.Lang.Array();
        Transform currentGroup = cam.currentTarget.parent;
        string systemTag = null;
        // For other tags systemTag stays null, so only a parent that is not a group ends the walk.
        switch ( cam.currentTarget.tag ) {
            case "skeletalSystem": systemTag = "Skeletal System";
                break;
        }
        // A target whose parent is not tagged "group" gives a list holding only the target.
        while ( currentGroup.name != systemTag && currentGroup.tag == "group" )  // Skeletal System
        {
            groupArray.Push( currentGroup );
            currentGroup = currentGroup.parent;
        }
        groupArray.Reverse();
        groupArray.Push( cam.currentTarget );
        return groupArray;
    }

    /// <summary>
    /// Groups show all their non-group descendants, microlabels included. The non-group path shows
    /// selection rather than its argument. In the group cycle, the only non-group entry is the
    /// selected target, which is what selection holds.
    /// </summary>
    public virtual void Unhide( Transform @object ) {
        if ( @object.tag == "group" ) {
            Component[] childrenInGroup = @object.gameObject.GetComponentsInChildren(typeof(Transform));
            for ( int i = 0; i < childrenInGroup.Length; i++ ) {
                if ( childrenInGroup[i].tag != "group" ) {
                    childrenInGroup[ i ].renderer.enabled = true;
                    childrenInGroup[ i ].gameObject.layer = 0;
                }
            }
        }
        else {
            selection.renderer.enabled = true;
            selection.gameObject.layer = 0;
        }
    }
    // helper functions
    public virtual Transform FindClosestObjectTransform( Transform[] targets, Vector3 point ) {
        float distance = ( targets[0].position - point ).sqrMagnitude;
        int result = 0;
        int i;
        float distance1;
        for ( i = 1; i < targets.Length; i++ ) {
            distance1 = ( targets[i].position - point ).sqrMagnitude;
            if ( distance1 < distance ) {
                distance = distance1;
                result = i;
            }
        }
        return targets[result];
    }
    /// <summary>
    /// The nearest visible object other than the current target. Element 0 is returned when there
    /// is none.
    /// </summary>
    public virtual Transform FindClosestObjectTransformFromGO( GameObject[] targets, Vector3 point ) {
        // Starting at infinity lets any visible candidate win. If none qualifies, result stays 0
        // and element 0 is returned.
        float distance = float.PositiveInfinity;
        int result = 0;
        int i;
        float distance1;
        for ( i = 0; i < targets.Length; i++ ) {
            // The current target is skipped by name, so any other object with that name is skipped
            // too.
            if ( targets[i].transform.name != cam.currentTarget.name ) {
                if ( targets[i].renderer.enabled ) {
                    distance1 = ( targets[i].transform.position - point ).sqrMagnitude;
                    if ( distance1 < distance ) {
                        distance = distance1;
                        result = i;
                    }
                }
            }
        }
        return targets[result].transform;
    }

    /// <summary>
    /// Only in transparent mode. It counts the objects between the camera and the target, leaving
    /// out the capsule, "Center" and objects named like the target, and picks how far the next fade
    /// goes: 0 to 2 hits give 0.2, and 3 or more give 0.05.
    /// </summary>
    public virtual void CountObstructingObjects() {
        // 2 pareti slab 0.2
        // 3+ 0.05
        if ( currentSeeThroughState == 1 ) {
            int hitCount = 0;
            Vector3 origin = this.cam.transform.position;
            Vector3 direction = this.cam.targetPosition - origin;
            float distance = Vector3.Distance( origin, this.cam.targetPosition );
            direction.Normalize( );

            RaycastHit[] hits = Physics.RaycastAll( origin, direction, distance );

            for ( int i = 0; i < hits.Length; i++ ) {
                RaycastHit hit = hits[i];
                Collider col = hit.collider;
                if ( col.name != "ColliderObject" )
                    if ( col.name != "Center" )
                        if ( col.name != this.cam.currentTarget.name ) hitCount++;
            }
            if ( hitCount <= 2 ) CURRENT_ALPHA_FADE = 0.2f;
            else if ( hitCount > 2 ) CURRENT_ALPHA_FADE = 0.05f;
        }
    }

    public virtual void GetOriginalColor() {
        // Copies the target material's colour. RestoreColor puts colours back from the system
        // materials rather than from this value.
        this.originalColor = this.cam.currentTarget.renderer.material.color;
    }

    internal Color originalColor;
    internal bool blinking = true;


    /// <summary>
    /// In views 0 and 1, an opaque target blinks between grey and the highlight colour by
    /// Mathf.PingPong(Time.time, 1). The colour reflects the time of this call, so it animates only
    /// if the method is called every frame. Example: Time.time 1.25 gives 0.75, three quarters of
    /// the way to the highlight colour.
    /// </summary>
    public virtual void MarkSelectedObject(Transform @object) {
        if ( this.currentViewState != 2 ) {
            // Translucent targets are left alone, so a faded object never blinks.
            if ( !( @object.renderer.material.color.a >= 1 ) ) {
                return;
            }

            if ( this.currentViewState == 2 ) {
                this.blinking = false;
                RestoreColor( @object );
            }
            else if ( this.currentViewState == 1 || this.currentViewState == 0 ) {
                this.blinking = true;
            }

            // With micro labels on, the colour is restored instead of blinking.
            if ( this.blinking && !this.bMicroLabels ) {
                if ( @object.renderer.materials.Length > 1 ) {
                    @object.renderer.materials[ 0 ].color = Color.Lerp( new Color( 0.843f, 0.843f, 0.843f ), new Color( 2, 1, 0.3f ), Mathf.PingPong( Time.time, 1 ) );
                    @object.renderer.materials[ 1 ].color = Color.Lerp( new Color( 0.843f, 0.843f, 0.843f ), new Color( 2, 1, 0.3f ), Mathf.PingPong( Time.time, 1 ) );
                }
                else {
                    @object.renderer.material.color = Color.Lerp( new Color( 0.843f, 0.843f, 0.843f ), new Color( 2, 1, 0.3f ), Mathf.PingPong( Time.time, 1 ) );
                }
            }
            else {
                RestoreColor( cam.currentTarget );
            }
        }
        else if ( this.blinking ) {
            this.blinking = false;
            this.RestoreColor( @object );
        }
    }

    /// <summary>
    /// Translucent or hidden targets keep their current materials, so a fade in progress is not
    /// overwritten.
    /// </summary>
    public virtual void RestoreColor(Transform target) {
        if ( ( target.renderer.material.color.a < 1 ) || !target.renderer.enabled ) {
            return;
        }

        RestoreMaterials( target );
    }

    /// <summary>
    /// Puts back a system's look from the stored Highlight alpha. Translucent objects get the
    /// shared Transparent material tinted with the system colour. Opaque ones get their own
    /// material or the system default. Two-material bones keep their materials and take bone and
    /// cartilage colours.
    /// </summary>
    public virtual void RestoreMaterials(Transform target) {
        Highlight highlightScript = target.GetComponent<Highlight>( );

        if ( target.tag == "skeletalSystem" ) {
            if ( highlightScript.AlphaValue < 1 ) {
                if ( target.renderer.materials.Length > 1 ) {
                    for ( int i = 0; i < target.renderer.materials.Length; i++ ) {
                        // Two-material bones keep their own materials and only switch to a
                        // transparent shader, unlike single-material objects, which swap to the
                        // Transparent material.
                        target.renderer.materials[ i ].shader = Shader.Find( "Transparent/Specular" );
                        target.renderer.materials[ i ].color = materials.SkeletonMaterial.color;
                        Color temp = target.renderer.materials[ i ].color;
                        temp.a = highlightScript.AlphaValue;
                        target.renderer.materials[ i ].color = temp;
                    }
                }
                else {
                    target.renderer.material = materials.Transparent;
                    target.renderer.material.color = materials.SkeletonMaterial.color;
                    Color temp = target.renderer.material.color;
                    temp.a = highlightScript.AlphaValue;
                    target.renderer.material.color = temp;
                }
            }
            else {
                if ( target.renderer.materials.Length > 1 ) {
                    target.renderer.materials[ 0 ].color = materials.SkeletonMaterial.color;
                    Color temp = target.renderer.materials[ 0 ].color;
                    temp.a = highlightScript.AlphaValue;
                    target.renderer.materials[ 0 ].color = temp;

                    target.renderer.materials[ 1 ].color = materials.CartilageMaterial.color;
                    Color temp1 = target.renderer.materials[ 1 ].color;
                    temp1.a = highlightScript.AlphaValue;
                    target.renderer.materials[ 1 ].color = temp1;
                }
                else {
                    if ( highlightScript.ObjectMaterial != null ) {
                        target.renderer.material = highlightScript.ObjectMaterial;
                        Color temp = target.renderer.material.color;
                        temp.a = highlightScript.AlphaValue;
                        target.renderer.material.color = temp;
                    }
                    else {
                        target.renderer.material = materials.SkeletonMaterial;
                        Color temp = target.renderer.material.color;
                        temp.a = highlightScript.AlphaValue;
                        target.renderer.material.color = temp;
                    }
                }
            }
        }
        if ( target.tag == "muscularSystem" ) {
            if ( highlightScript.AlphaValue < 1 ) {
                target.renderer.material = materials.Transparent;
                target.renderer.material.color = materials.MuscleMaterial.color;
                Color temp = target.renderer.material.color;
                temp.a = highlightScript.AlphaValue;
                target.renderer.material.color = temp;
            }
            else {
                if ( highlightScript.ObjectMaterial != null ) {
                    target.renderer.material = highlightScript.ObjectMaterial;
                    Color temp = target.renderer.material.color;
                    temp.a = highlightScript.AlphaValue;
                    target.renderer.material.color = temp;
                }
                else {
                    target.renderer.material = materials.MuscleMaterial;
                    Color temp = target.renderer.material.color;
                    temp.a = highlightScript.AlphaValue;
                    target.renderer.material.color = temp;
                }
            }
        }
        if ( target.tag == "cirkulatorySystem" ) {
            if ( highlightScript.AlphaValue < 1 ) {
                target.renderer.material = materials.Transparent;
                target.renderer.material.color = materials.CirkulatoryMaterial.color;
                Color temp = target.renderer.material.color;
                temp.a = highlightScript.AlphaValue;
                target.renderer.material.color = temp;
            }
            else {
                if ( highlightScript.ObjectMaterial != null ) {
                    target.renderer.material = highlightScript.ObjectMaterial;
                    Color temp = target.renderer.material.color;
                    temp.a = highlightScript.AlphaValue;
                    target.renderer.material.color = temp;
                }
                else {
                    target.renderer.material = materials.CirkulatoryMaterial;
                    Color temp = target.renderer.material.color;
                    temp.a = highlightScript.AlphaValue;
                    target.renderer.material.color = temp;
                }
            }
        }
        if ( target.tag == "nervousSystem" ) {
            if ( highlightScript.AlphaValue < 1 ) {
                target.renderer.material = materials.Transparent;
                target.renderer.material.color = materials.NervousMaterial.color;
                Color temp = target.renderer.material.color;
                temp.a = highlightScript.AlphaValue;
                target.renderer.material.color = temp;
            }
            else {
                if ( highlightScript.ObjectMaterial != null ) {
                    target.renderer.material = highlightScript.ObjectMaterial;
                    Color temp = target.renderer.material.color;
                    temp.a = highlightScript.AlphaValue;
                    target.renderer.material.color = temp;
                }
                else {
                    target.renderer.material = materials.NervousMaterial;
                    Color temp = target.renderer.material.color;
                    temp.a = highlightScript.AlphaValue;
                    target.renderer.material.color = temp;
                }
            }
        }
        if ( target.tag == "urinarySystem" ) {
            if ( highlightScript.AlphaValue < 1 ) {
                target.renderer.material = materials.Transparent;
                target.renderer.material.color = materials.NervousMaterial.color;
                Color temp = target.renderer.material.color;
                temp.a = highlightScript.AlphaValue;
                target.renderer.material.color = temp;
            }
            else {
                if ( highlightScript.ObjectMaterial != null ) {
                    target.renderer.material = highlightScript.ObjectMaterial;
                    Color temp = target.renderer.material.color;
                    temp.a = highlightScript.AlphaValue;
                    target.renderer.material.color = temp;
                }
                else {
                    target.renderer.material = materials.NervousMaterial;
                    Color temp = target.renderer.material.color;
                    temp.a = highlightScript.AlphaValue;
                    target.renderer.material.color = temp;
                }
            }
        }
        if ( target.tag == "digestiveSystem" ) {
            if ( highlightScript.AlphaValue < 1 ) {
                target.renderer.material = materials.Transparent;
                target.renderer.material.color = materials.NervousMaterial.color;
                Color temp = target.renderer.material.color;
                temp.a = highlightScript.AlphaValue;
                target.renderer.material.color = temp;
            }
            else {
                if ( highlightScript.ObjectMaterial != null ) {
                    target.renderer.material = highlightScript.ObjectMaterial;
                    Color temp = target.renderer.material.color;
                    temp.a = highlightScript.AlphaValue;
                    target.renderer.material.color = temp;
                }
                else {
                    target.renderer.material = materials.NervousMaterial;
                    Color temp = target.renderer.material.color;
                    temp.a = highlightScript.AlphaValue;
                    target.renderer.material.color = temp;
                }
            }
        }
        if ( target.tag == "reproductiveSystem" ) {
            if ( highlightScript.AlphaValue < 1 ) {
                target.renderer.material = materials.Transparent;
                target.renderer.material.color = materials.NervousMaterial.color;
                Color temp = target.renderer.material.color;
                temp.a = highlightScript.AlphaValue;
                target.renderer.material.color = temp;
            }
            else {
                if ( highlightScript.ObjectMaterial != null ) {
                    target.renderer.material = highlightScript.ObjectMaterial;
                    Color temp = target.renderer.material.color;
                    temp.a = highlightScript.AlphaValue;
                    target.renderer.material.color = temp;
                }
                else {
                    target.renderer.material = materials.NervousMaterial;
                    Color temp = target.renderer.material.color;
                    temp.a = highlightScript.AlphaValue;
                    target.renderer.material.color = temp;
                }
            }
        }
        if ( target.tag == "respiratorySystem" ) {
            if ( highlightScript.AlphaValue < 1 ) {
                target.renderer.material = materials.Transparent;
                target.renderer.material.color = materials.NervousMaterial.color;
                Color temp = target.renderer.material.color;
                temp.a = highlightScript.AlphaValue;
                target.renderer.material.color = temp;
            }
            else {
                if ( highlightScript.ObjectMaterial != null ) {
                    target.renderer.material = highlightScript.ObjectMaterial;
                    Color temp = target.renderer.material.color;
                    temp.a = highlightScript.AlphaValue;
                    target.renderer.material.color = temp;
                }
                else {
                    target.renderer.material = materials.NervousMaterial;
                    Color temp = target.renderer.material.color;
                    temp.a = highlightScript.AlphaValue;
                    target.renderer.material.color = temp;
                }
            }
        }
    }

    public virtual void DrawBoundingBox()
    {
        GetVertices ();
        RenderLines ();
    }
    
    public virtual void GetVertices() {
        
    }

    public virtual void RenderLines() {
        
    }

    public virtual void DisableRenderLines() {
       
    }

    /// <summary>
    /// Distance is the largest side of the box around every collider under the target's parent. The
    /// box starts as a zero-size box at the target, which lies inside the region.
    /// </summary>
    public virtual void CalculateCameraDistanceRegion(){
        currentCameraDistance = cam.distance;
        previousCameraDistance = currentCameraDistance;
        Bounds bounds = new Bounds( currentTargetTransform.position, Vector3.zero );
        // Every collider under the target's parent, including the target's own, is folded into the
        // box.
        var renderers = currentTargetTransform.parent.GetComponentsInChildren<Collider> ();
        foreach ( var item in renderers ) {
            bounds.Encapsulate( item.bounds );
        }
        // The largest side is used directly. Example: a region box of 0.4 × 1.2 × 0.3 gives 1.2,
        // without the 1.5 factor, micro-mode division or 0.53 floor used in
        // CalculateCameraDistance.
        float maxDistance = Mathf.Max( bounds.size.x, bounds.size.y );
        calculatedCameraDistance = Mathf.Max( bounds.size.z, maxDistance );
    }

    public virtual void GetChildrenInRegion() {
        // The list includes the parent transform itself. The UnityScript Array turns the
        // Component[] result into a Transform[].
        childArrayInRegion = new UnityScript.Lang.Array(( currentTargetTransform.parent.GetComponentsInChildren( typeof( Transform ) ) ) ).ToBuiltin(typeof(Transform)) as Transform[];
    }

    /// <summary>
    /// Matches by name and scans the whole array even after a match, so any region object with the
    /// same name counts.
    /// </summary>
    public virtual bool CheckIfObjectBelongsToRegion( Transform target ) {
        bool flag = false;
        for ( int i = 0; i < childArrayInRegion.Length; i++ ) {
            if ( target.name == childArrayInRegion[i].name ) flag = true;
        }
        return flag;
    }

    /// <summary>
    /// Name match against the list the last cutoff pass stored while in hidden mode.
    /// </summary>
    public virtual bool BelongsToVisibleObjects( Collider col ) {
        bool flag = false;
        for ( int i = 0; i < visibleObjects.Count; i++ ) {
            if ( visibleObjects[i].name == col.name ) flag = true;
        }
        return flag;
    }

    /// <summary>
    /// Hides all but the named objects, then shows the target's direct siblings, since a foreach
    /// over a Transform visits only its direct children. Groups among them stay hidden.
    /// </summary>
    public virtual void HideObjectsExceptRegion( string exception ) {
        HideObjectsExcept( exception );
        currentTargetTransform = ReturnCameraTargetTransform();
        // Also records the target, which CalculateCameraDistanceRegion and GetChildrenInRegion
        // read.
        foreach ( Transform item in currentTargetTransform.parent ) {
            if ( item.tag != "group" ) {
                item.renderer.enabled = true;
                item.gameObject.layer = 0;
            }
        }
    }

    /// <summary>
    /// Unlike HideObjectsExcept, this sets Highlight.hidden, so the cutoff passes keep these
    /// objects hidden until UnhideAll clears the flag.
    /// </summary>
    public virtual void HideAll() {
        for ( int i = 0; i < TrackingControl.Systems.Length; i++ ) {
            if ( TrackingControl.Systems[i].isLoaded && TrackingControl.Systems[i].isVisible ) {
                GameObject[] skeletalObjects = GameObject.FindGameObjectsWithTag( TrackingControl.Systems[i].tag );
                for ( int j = 0; j < skeletalObjects.Length; j++ ) {
                    Highlight highlight = skeletalObjects[ j ].GetComponent<Highlight>( );
                    skeletalObjects[ j ].renderer.enabled = false;
                    skeletalObjects[ j ].layer = 2;
                    highlight.hidden = true;
                }
            }
        }
    }

    /// <summary>
    /// Clears Highlight.hidden as well, undoing both HideAll and the hidden states set by the
    /// object and group steps.
    /// </summary>
    public virtual void UnhideAll() {
        for ( int i = 0; i < TrackingControl.Systems.Length; i++ ) {
            if ( TrackingControl.Systems[i].isLoaded && TrackingControl.Systems[i].isVisible ) {
                GameObject[] skeletalObjects = GameObject.FindGameObjectsWithTag( TrackingControl.Systems[i].tag );
                for ( int j = 0; j < skeletalObjects.Length; j++ ) {
                    Highlight highlight = skeletalObjects[ j ].GetComponent<Highlight>( );
                    skeletalObjects[ j ].renderer.enabled = true;
                    skeletalObjects[ j ].layer = 0;
                    highlight.hidden = false;
                }
            }
        }
    }

    /// <summary>
    /// Chooses by the target's current alpha. The SmoothFade pair uses CURRENT_ALPHA_FADE, while
    /// the object-state steps use the fixed 0.3 versions.
    /// </summary>
    public virtual void ToggleTransparency( ) {
        if ( !( cam.currentTarget.renderer.material.color.a >= 1 ) ) {
            StartCoroutine_Auto(SmoothUnfade( cam.currentTarget.collider ));
        }
        else {
            StartCoroutine_Auto( SmoothFade( cam.currentTarget.collider ) );
        }
    }

    /// <summary>
    /// A toggle: a hidden target is shown again on layer 0.
    /// </summary>
    public virtual void HideCurrentObject() {
        if ( cam.currentTarget.renderer.enabled ) {
            cam.currentTarget.renderer.enabled = false;
            GameObject targetGO = GameObject.Find( cam.currentTarget.name );
            targetGO.layer = 2;
        }
        else {
            cam.currentTarget.renderer.enabled = true;
            cam.currentTarget.gameObject.layer = 0;
        }
    }

    /// <summary>
    /// If the target carries an IsolateRestriction component, every object of the loaded, visible
    /// systems is hidden and only the restricted siblings under the target's parent are shown.
    /// Otherwise every object except those named like exception is hidden. Highlight.hidden is not
    /// touched, so a later cutoff pass can show them again.
    /// </summary>
    public virtual void HideObjectsExcept(string exception) {
        Transform currentTarget = cam.currentTarget;
        for ( int i = 0; i < TrackingControl.Systems.Length; i++ ) {
            if ( TrackingControl.Systems[i].isLoaded && TrackingControl.Systems[i].isVisible ) {
                // GetComponent with a string looks the component up by type name.
                if ( currentTarget.GetComponent( "IsolateRestriction" ) != null ) {
                    GameObject[] skeletalObjects = GameObject.FindGameObjectsWithTag( TrackingControl.Systems[i].tag );
                    for ( int j = 0; j < skeletalObjects.Length; j++ ) {
                        skeletalObjects[ j ].renderer.enabled = false;
                        skeletalObjects[ j ].layer = 2;
                    }
                    Transform[] components = cam.currentTarget.parent.GetComponentsInChildren<Transform>( );
                    for ( int j = 0; j < components.Length; j++ ) {
                        if ( components[ j ].GetComponent( "IsolateRestriction" ) != null && components[ j ].tag != "group" ) {
                            components[ j ].renderer.enabled = true;
                            components[ j ].gameObject.layer = 0;
                        }
                        else if ( components[ j ].tag != "group" ) {
                            components[ j ].renderer.enabled = false;
                            components[ j ].gameObject.layer = 2;
                        }
                    }
                }
                else {
                    GameObject[] skeletalObjects = GameObject.FindGameObjectsWithTag( TrackingControl.Systems[i].tag );
                    for ( int j = 0; j < skeletalObjects.Length; j++ ) {
                        if ( skeletalObjects[ j ].name != exception ) {
                            skeletalObjects[ j ].renderer.enabled = false;
                            skeletalObjects[ j ].layer = 2;
                        }
                    }
                }
            }
        }
        // Systems[0] is the skeletal system, per the tag switch in
        // RemoveIndividualSystemObjectsOutsideCutoffDistance. An isolated muscle keeps the bones
        // within the skeletal radius around the target visible.
        if ( currentTarget.tag == "muscularSystem" && TrackingControl.Systems[ 0 ].isVisible ) {
            // get skeletal components and show them
            Collider[] objectsInRegion = Physics.OverlapSphere(cam.targetPosition, TrackingControl.Systems[ 0 ].radius);
            GameObject[] skeletalObjects = GameObject.FindGameObjectsWithTag( TrackingControl.Systems[ 0 ].tag );
            for ( int j = 0; j < skeletalObjects.Length; j++ ) {
                skeletalObjects[ j ].renderer.enabled = false;
                skeletalObjects[ j ].gameObject.layer = 2;
            }
            for ( int j = 0; j < objectsInRegion.Length; j++ ) {
                if ( objectsInRegion[ j ].tag == "skeletalSystem" ) {
                    objectsInRegion[ j ].renderer.enabled = true;
                    objectsInRegion[ j ].gameObject.layer = 0;
                }
            }
        }
    }

    /// <summary>
    /// Objects named exception are left as they are; for Unisolate that is the still-visible
    /// isolated target. Highlight.hidden is not changed.
    /// </summary>
    public virtual void UnhideObjectsExcept(string exception) {
        for ( int i = 0; i < TrackingControl.Systems.Length; i++ ) {
            if ( TrackingControl.Systems[i].isLoaded && TrackingControl.Systems[i].isVisible ) {
                GameObject[] skeletalObjects = GameObject.FindGameObjectsWithTag( TrackingControl.Systems[i].tag );
                for ( int j = 0; j < skeletalObjects.Length; j++ ) {
                    if ( skeletalObjects[ j ].name != exception ) {
                        skeletalObjects[ j ].renderer.enabled = true;
                        skeletalObjects[ j ].layer = 0;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Shows every object with the tag, whether or not its system is loaded or marked visible.
    /// </summary>
    public virtual void UnhideSystemObject( string tag ) {
        GameObject[] skeletalObjects = GameObject.FindGameObjectsWithTag( tag );
        for ( int j = 0; j < skeletalObjects.Length; j++ ) {
            skeletalObjects[ j ].renderer.enabled = true;
            skeletalObjects[ j ].layer = 0;
        }
    }

    /// <summary>
    /// Reapplies each object's stored AlphaValue on its own or default material, for Systems
    /// indices 0, 1, 5, 6 and 7. Objects of indices 2 to 4 keep their current material and alpha.
    /// </summary>
    public virtual void RestoreTransparency() {
        Highlight highlightScript = null;
        for ( int i = 0; i < TrackingControl.Systems.Length; i++ ) {
            if ( TrackingControl.Systems[i].isLoaded && TrackingControl.Systems[i].isVisible ) {
                GameObject[] group = GameObject.FindGameObjectsWithTag( TrackingControl.Systems[i].tag );
                if ( i == 0 ) {
                    for ( int j = 0; j < group.Length; j++ ) {
                        highlightScript = group[j].GetComponent<Highlight>( );
                        if ( highlightScript.ObjectMaterial != null ) {
                            group[ j ].renderer.material = highlightScript.ObjectMaterial;
                            Color temp = group[ j ].renderer.material.color;
                            temp.a = highlightScript.AlphaValue;
                            group[ j ].renderer.material.color = temp;
                        }
                        else {
                            group[ j ].renderer.material = materials.SkeletonMaterial;
                            Color temp = group[ j ].renderer.material.color;
                            temp.a = highlightScript.AlphaValue;
                            group[ j ].renderer.material.color = temp;
                        }
                    }
                }
                if ( i == 1 ) {
                    for ( int j = 0; j < group.Length; j++ ) {
                        highlightScript = group[j].GetComponent<Highlight>( );
                        if ( highlightScript.ObjectMaterial != null ) {
                            group[ j ].renderer.material = highlightScript.ObjectMaterial;
                            Color temp = group[ j ].renderer.material.color;
                            temp.a = highlightScript.AlphaValue;
                            group[ j ].renderer.material.color = temp;
                        }
                        else {
                            group[ j ].renderer.material = materials.MuscleMaterial;
                            Color temp = group[ j ].renderer.material.color;
                            temp.a = highlightScript.AlphaValue;
                            group[ j ].renderer.material.color = temp;
                        }
                    }
                }
                if ( i == 7 ) {
                    for ( int j = 0; j < group.Length; j++ ) {
                        highlightScript = group[j].GetComponent<Highlight>( );
                        if ( highlightScript.ObjectMaterial != null ) {
                            group[ j ].renderer.material = highlightScript.ObjectMaterial;
                            Color temp = group[ j ].renderer.material.color;
                            temp.a = highlightScript.AlphaValue;
                            group[ j ].renderer.material.color = temp;
                        }
                        else {
                            group[ j ].renderer.material = materials.NervousMaterial;
                            Color temp = group[ j ].renderer.material.color;
                            temp.a = highlightScript.AlphaValue;
                            group[ j ].renderer.material.color = temp;
                        }
                    }
                }
                if ( i == 6 ) {
                    for ( int j = 0; j < group.Length; j++ ) {
                        highlightScript = group[j].GetComponent<Highlight>( );
                        if ( highlightScript.ObjectMaterial != null ) {
                            group[ j ].renderer.material = highlightScript.ObjectMaterial;
                            Color temp = group[ j ].renderer.material.color;
                            temp.a = highlightScript.AlphaValue;
                            group[ j ].renderer.material.color = temp;
                        }
                        else {
                            group[ j ].renderer.material = materials.CirkulatoryMaterial;
                            Color temp = group[ j ].renderer.material.color;
                            temp.a = highlightScript.AlphaValue;
                            group[ j ].renderer.material.color = temp;
                        }
                    }
                }
                if ( i == 5 ) {
                    for ( int j = 0; j < group.Length; j++ ) {
                        highlightScript = group[j].GetComponent<Highlight>( );
                        if ( highlightScript.ObjectMaterial != null ) {
                            group[ j ].renderer.material = highlightScript.ObjectMaterial;
                            Color temp = group[ j ].renderer.material.color;
                            temp.a = highlightScript.AlphaValue;
                            group[ j ].renderer.material.color = temp;
                        }
                        else {
                            group[ j ].renderer.material = materials.RespiratoryMaterial;
                            Color temp = group[ j ].renderer.material.color;
                            temp.a = highlightScript.AlphaValue;
                            group[ j ].renderer.material.color = temp;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Turns the target's Highlight component on or off. Nothing happens while "Center" is the
    /// target.
    /// </summary>
    public virtual void CameraTargetHighlightActive(bool enable) {
        if ( cam.currentTarget.name != "Center" ) {
            if ( enable ) cam.currentTarget.GetComponent<Highlight>( ).enabled = true;
            else cam.currentTarget.GetComponent<Highlight>( ).enabled = false;
        }
    }

    public virtual bool isHighlightEnabled() {
        // No "Center" check here, so the current target must carry a Highlight.
        return cam.currentTarget.GetComponent<Highlight>( ).enabled;
    }

    public virtual void EnableFadingOut(bool enable) {
        // A trigger capsule is what see-through modes 1 and 2 use. False returns it to solid mode
        // 0.
        if ( enable ) capsuleCollider.collider.isTrigger = true;
        else capsuleCollider.collider.isTrigger = false;
    }

    /// <summary>
    /// Sizes the zoom to the target: the largest side of its collider bounds times 1.5, divided by
    /// 5 in micro mode, with a floor of 0.53. Example: 0.2 × 0.6 × 0.3 gives 0.9. In micro mode
    /// that becomes 0.18, which the floor lifts to 0.53.
    /// </summary>
    public virtual void CalculateCameraDistance() {
        // zoom in to object
        currentCameraDistance = cam.distance;
        // Records the pre-zoom distance before computing the new one. Unisolate and the
        // transitions read it back.
        previousCameraDistance = currentCameraDistance;

        float maxHeight = cam.currentTarget.collider.bounds.max.y;
        float minHeight = cam.currentTarget.collider.bounds.min.y;
        float height = maxHeight - minHeight;
        float maxWidth = cam.currentTarget.collider.bounds.max.x;
        float minWidth = cam.currentTarget.collider.bounds.min.x;
        float width = maxWidth - minWidth;
        float maxDepth = cam.currentTarget.collider.bounds.max.z;
        float minDepth = cam.currentTarget.collider.bounds.min.z;
        float depth = maxDepth - minDepth;

        float maxDistance = Mathf.Max(height, width);
        maxDistance = Mathf.Max( maxDistance, depth );

        calculatedCameraDistance = (maxDistance + maxDistance*0.5f);

        if ( cam.inMicroMode( ) ) calculatedCameraDistance /= 5;
        if ( calculatedCameraDistance < 0.53f ) calculatedCameraDistance = 0.53f;

    }

    /// <summary>
    /// Linear lerp over about 0.2 seconds (t grows by five times deltaTime). The final pass, with t
    /// at or above 1, lands exactly on endDistance because Lerp clamps t.
    /// </summary>
    public virtual System.Collections.IEnumerator ZoomInObject( float distance, float endDistance ) {
        float startTime = 0;
        while ( startTime < 1 ) {
            startTime += Time.deltaTime*5;
            cam.distance = Mathf.Lerp( distance, endDistance, startTime );
            yield return null;
        }
    }

    /// <summary>
    /// Same timing as ZoomInObject. The two differ only in parameter names.
    /// </summary>
    public virtual System.Collections.IEnumerator ZoomOutObject( float distance, float previousZoomDistance ) {
        float startTime = 0;
        while ( startTime < 1 ) {
            startTime += Time.deltaTime*5;
            cam.distance = Mathf.Lerp( distance, previousZoomDistance, startTime );
            yield return null;
        }
    }

    public virtual string ReturnCameraTargetName() {
        return cam.currentTarget.name;
    }

    public virtual Transform ReturnCameraTargetTransform() {
        return cam.currentTarget;
    }

    public virtual GameObject ReturnCameraTargetGO() {
        return cam.currentTarget.gameObject;
    }

    /// <summary>
    /// Raises the target's alpha from 0.1 to 1 over about 0.2 seconds, then swaps in the skeleton
    /// material whatever the target's tag. The loop ends only after startTime has passed 0.95, so
    /// on normal completion the swap happens on the same frame.
    /// </summary>
    public virtual System.Collections.IEnumerator MakeSolid() {
        float startTime = 0;
        while ( startTime < 1 ) {
            startTime += Time.deltaTime*5;
            float alpha = Mathf.Lerp( 0.1f, 1, startTime );
            Color temp = cam.currentTarget.renderer.material.color;
            temp.a = alpha;
            cam.currentTarget.renderer.material.color = temp;
            yield return null;
            if ( startTime > 0.95f ) {
                this.unfadingComplete = true;
            }
        }
        if ( this.unfadingComplete ) {
            cam.currentTarget.renderer.material = materials.SkeletonMaterial;
            this.unfadingComplete = false;
        }
    }

    /// <summary>
    /// Instant version of MakeTransparent: skeleton transparent material at alpha 0.1, with no
    /// animation.
    /// </summary>
    public virtual void SeeThrough() {
        cam.currentTarget.renderer.material = materials.SkeletonTransparentMaterial;
        Color temp = cam.currentTarget.renderer.material.color;
        temp.a = 0.1f;
        cam.currentTarget.renderer.material.color = temp;
    }

    /// <summary>
    /// Swaps the material first, so the alpha ramp from 1 to 0.1 runs on the transparent skeleton
    /// material.
    /// </summary>
    public virtual System.Collections.IEnumerator MakeTransparent() {
        cam.currentTarget.renderer.material = materials.SkeletonTransparentMaterial;
        float startTime = 0;
        while ( startTime < 1 ) {
            startTime += Time.deltaTime*5;
            float alpha = Mathf.Lerp( 1f, 0.1f, startTime );
            Color temp = cam.currentTarget.renderer.material.color;
            temp.a = alpha;
            cam.currentTarget.renderer.material.color = temp;
            yield return null;
            if ( startTime > 0.95f ) {
                this.fadingComplete = true;
            }
        }
        if ( this.fadingComplete ) this.fadingComplete = false;
    }

    /// <summary>
    /// Resets the pan each time, then alternates zooming in and out. Zooming out recalculates the
    /// transition distance first, which also sets currentCameraDistance to cam.distance, so the
    /// zoom-out starts from where the camera is.
    /// </summary>
    public virtual void ZoomIn() {
        if ( cam.currentTarget.transform.name != "Center" ) {
            StartCoroutine_Auto(ResetPan());

            if ( this.zoomed ) {
                float calcTransitionDistance = CalculateTransitionDistance( cam.currentTarget );
                StartCoroutine_Auto(ZoomOutObject( currentCameraDistance, calcTransitionDistance ));
                this.zoomed = !this.zoomed;
            }
            else {
                CalculateCameraDistance( );
                // CalculateCameraDistance has just set currentCameraDistance to cam.distance, so
                // the zoom-in also starts from the present distance.
                StartCoroutine_Auto( ZoomInObject( currentCameraDistance, calculatedCameraDistance ) );
                this.zoomed = !this.zoomed;
            }
        }
    }

    /// <summary>
    /// Skeletal and muscular objects swap to their transparent materials. Then alpha goes from 1 to
    /// CURRENT_ALPHA_FADE over about 0.2 seconds, and the end alpha is stored in
    /// Highlight.AlphaValue. Objects with other tags fade on their current material.
    /// </summary>
    public virtual System.Collections.IEnumerator SmoothFade( Collider col ) {
        Highlight highlightComponent = col.gameObject.GetComponent<Highlight>( );
        string tag = col.tag;
        switch ( tag ) {
            case "skeletalSystem": col.renderer.material = materials.SkeletonTransparentMaterial;
                break;
            case "muscularSystem": col.renderer.material = materials.MuscleTransparentMaterial;
                break;
        }
        float startTime = 0;



        while ( startTime < 1 ) {
            startTime += Time.deltaTime*5;
            float alpha = Mathf.Lerp( 1f, CURRENT_ALPHA_FADE, startTime );
            Color temp = col.renderer.material.color;
            temp.a = alpha;
            col.renderer.material.color = temp;
            yield return null;
            if ( startTime > 0.99f ) {
                this.fadingComplete = true;
            }
        }
        // The loop exits only after startTime has passed 0.99, so on normal completion the alpha
        // is stored in the same resumption.
        if ( this.fadingComplete ) {
            this.fadingComplete = false;
            highlightComponent.AlphaValue = col.renderer.material.color.a;
        }
    }

    /// <summary>
    /// Fades to a fixed 0.3, not CURRENT_ALPHA_FADE. Two-material objects keep their materials and
    /// switch both to a transparent shader. Single-material ones move to the shared Transparent
    /// material. The end alpha is read from the first material into Highlight.AlphaValue.
    /// </summary>
    public virtual System.Collections.IEnumerator SmoothFadeObject( Collider col ) {
        Highlight highlightComponent = col.gameObject.GetComponent<Highlight>( );
        if ( col == null && !this.capsule.isRestoreOver ) yield break;
        if ( col.tag == "group" ) yield break;
        string tag = col.tag;
        float startTime = 0;

        if ( col.renderer.materials.Length > 1 ) {
            col.renderer.materials[ 0 ].shader = Shader.Find( "Transparent/Specular" );
            col.renderer.materials[ 1 ].shader = Shader.Find( "Transparent/Specular" );
            while ( startTime < 1 ) {
                startTime += Time.deltaTime*5;
                // Unity's == treats a destroyed object as null, so writes stop if the collider is
                // destroyed mid-fade.
                if ( col != null )
                {
                    float alpha = Mathf.Lerp( 1f, 0.3f, startTime );
                    Color temp = col.renderer.materials[ 0 ].color;
                    temp.a = alpha;
                    col.renderer.materials[ 0 ].color = temp;
                   
                    float alpha2 = Mathf.Lerp( 1f, 0.3f, startTime );
                    Color temp2 = col.renderer.materials[ 1 ].color;
                    temp2.a = alpha2;
                    col.renderer.materials[ 1 ].color = temp2;
                }
                yield return null;
                if ( startTime > 0.95f ) {
                    this.fadingComplete = true;
                }
            }
        }
        else {
            col.renderer.material = materials.Transparent;
            while ( startTime < 1 ) {
                startTime += Time.deltaTime*5;
                if ( col != null )
                {
                    float alpha = Mathf.Lerp( 1f, 0.3f, startTime );
                    Color temp = col.renderer.material.color;
                    temp.a = alpha;
                    col.renderer.material.color = temp;
                }
                yield return null;
                if ( startTime > 0.95f ) {
                    this.fadingComplete = true;
                }
            }
        }

        if ( this.fadingComplete ) {
            this.fadingComplete = false;
            if ( col!= null ) highlightComponent.AlphaValue = col.renderer.material.color.a;
        }
    }

    /// <summary>
    /// Raises alpha from CURRENT_ALPHA_FADE to 1 over about 0.2 seconds, then, for the five tags
    /// handled, swaps in the own or default material and writes the stored Highlight.AlphaValue
    /// onto it.
    /// </summary>
    public virtual System.Collections.IEnumerator SmoothUnfade(Collider col) {
        Highlight objectHighlightScript = col.GetComponent<Highlight>( );
        float startTime = 0;
        while ( startTime < 1 ) {
            startTime += Time.deltaTime*5;
            float alpha1 = Mathf.Lerp( CURRENT_ALPHA_FADE, 1f, startTime );
            Color temp = col.renderer.material.color;
            temp.a = alpha1;
            col.renderer.material.color = temp;
            yield return null;
            // The loop exits only once startTime reaches 1, so this is set on the final pass.
            if ( startTime >= 1 ) {
                this.unfadingComplete = true;
            }
        }
        if ( this.unfadingComplete ) {
            string tag = col.tag;
            if ( tag == "skeletalSystem" ) {
                if ( objectHighlightScript.ObjectMaterial != null ) {
                    col.renderer.material = objectHighlightScript.ObjectMaterial;
                    Color temp = col.renderer.material.color;
                    temp.a = objectHighlightScript.AlphaValue;
                    col.renderer.material.color = temp;
                }
                else {
                    col.renderer.material = materials.SkeletonMaterial;
                    Color temp = col.renderer.material.color;
                    temp.a = objectHighlightScript.AlphaValue;
                    col.renderer.material.color = temp;
                }
            }
            if ( tag == "muscularSystem" ) {
                if ( objectHighlightScript.ObjectMaterial != null ) {
                    col.renderer.material = objectHighlightScript.ObjectMaterial;
                    Color temp = col.renderer.material.color;
                    temp.a = objectHighlightScript.AlphaValue;
                    col.renderer.material.color = temp;
                }
                else {
                    col.renderer.material = materials.MuscleMaterial;
                    Color temp = col.renderer.material.color;
                    temp.a = objectHighlightScript.AlphaValue;
                    col.renderer.material.color = temp;
                }
            }
            if ( tag == "nervousSystem" ) {
                if ( objectHighlightScript.ObjectMaterial != null ) {
                    col.renderer.material = objectHighlightScript.ObjectMaterial;
                    Color temp = col.renderer.material.color;
                    temp.a = objectHighlightScript.AlphaValue;
                    col.renderer.material.color = temp;
                }
                else {
                    col.renderer.material = materials.NervousMaterial;
                    Color temp = col.renderer.material.color;
                    temp.a = objectHighlightScript.AlphaValue;
                    col.renderer.material.color = temp;
                }
            }
            if ( tag == "respiratorySystem" ) {
                if ( objectHighlightScript.ObjectMaterial != null ) {
                    col.renderer.material = objectHighlightScript.ObjectMaterial;
                    Color temp = col.renderer.material.color;
                    temp.a = objectHighlightScript.AlphaValue;
                    col.renderer.material.color = temp;
                }
                else {
                    col.renderer.material = materials.RespiratoryMaterial;
                    Color temp = col.renderer.material.color;
                    temp.a = objectHighlightScript.AlphaValue;
                    col.renderer.material.color = temp;
                }
            }
            if ( tag == "cirkulatorySystem" ) {
                if ( objectHighlightScript.ObjectMaterial != null ) {
                    col.renderer.material = objectHighlightScript.ObjectMaterial;
                    Color temp = col.renderer.material.color;
                    temp.a = objectHighlightScript.AlphaValue;
                    col.renderer.material.color = temp;
                }
                else {
                    col.renderer.material = materials.CirkulatoryMaterial;
                    Color temp = col.renderer.material.color;
                    temp.a = objectHighlightScript.AlphaValue;
                    col.renderer.material.color = temp;
                }
            }
            this.unfadingComplete = false;
        }
    }

    /// <summary>
    /// Shows a hidden object again and clears its turnInvisible mark. Only if it is translucent
    /// does it ramp alpha from 0.3 to 1 over about 0.2 seconds. It then restores the system's base
    /// material and stores that material's alpha.
    /// </summary>
    public virtual System.Collections.IEnumerator SmoothUnfadeObject( Collider col ) {
        Highlight objectHighlightScript = col.GetComponent<Highlight>( );
        if ( col == null && !this.capsule.isRestoreOver ) yield break;
        if ( col.tag == "group" || col.tag == "dummy" ) yield break;
        if ( col.tag == "microlabel" || col == null || col.name == "ColliderObject" ) yield break;

        // Showing the object here is why the group and object solid steps can call this on hidden
        // children.
        if ( !col.renderer.enabled ) {
            col.renderer.enabled = true;
            col.gameObject.layer = 0;
            objectHighlightScript.turnInvisible = false;
        }

        float currentAlpha = col.renderer.material.color.a;
        // An opaque object skips the ramp and reaches the restore without yielding, so its
        // material is back before StartCoroutine returns.
        bool restoreMaterials = true;

        if ( currentAlpha < 1 ) {
            float startTime = 0;
            if ( col.renderer.materials.Length > 1 ) {
                while ( startTime < 1 ) {
                    startTime += Time.deltaTime*5;
                    if ( col != null ) {
                        float alpha = Mathf.Lerp( 0.3f, 1f, startTime );
                        Color temp = col.renderer.materials[ 0 ].color;
                        temp.a = alpha;
                        col.renderer.materials[ 0 ].color = temp;

                        float alpha2 = Mathf.Lerp( 0.3f, 1f, startTime );
                        Color temp2 = col.renderer.materials[ 1 ].color;
                        temp2.a = alpha2;
                        col.renderer.materials[ 1 ].color = temp2;
                    }
                    yield return null;
                    if ( startTime > 0.95f ) {
                        this.unfadingComplete = true;
                    }
                }
            }
            else {
                while ( startTime < 1 ) {
                    startTime += Time.deltaTime*5;
                    if ( col != null ) {
                        float alpha = Mathf.Lerp( 0.3f, 1f, startTime );
                        Color temp = col.renderer.material.color;
                        temp.a = alpha;
                        col.renderer.material.color = temp;
                    }
                    yield return null;
                    if ( startTime > 0.95f ) {
                        this.unfadingComplete = true;
                    }
                }
            }
            // The shared flag was set on this coroutine's final pass, so after a full ramp the
            // restore runs.
            restoreMaterials = this.unfadingComplete;
        }

        if ( restoreMaterials ) {
            string tag = col.tag;
            if ( tag == "skeletalSystem" ) {
                if ( col.renderer.materials.Length > 1 ) {
                    // Two-material bones switch to Diffuse, with bone and cartilage colours from
                    // the material assets, including those colours' alpha.
                    col.renderer.materials[ 0 ].shader = Shader.Find( "Diffuse" );
                    col.renderer.materials[ 1 ].shader = Shader.Find( "Diffuse" );
                    col.renderer.materials[ 0 ].color = materials.SkeletonMaterial.color;
                    col.renderer.materials[ 1 ].color = materials.CartilageMaterial.color;
                }
                else if ( objectHighlightScript.ObjectMaterial != null ) {
                    col.renderer.material = objectHighlightScript.ObjectMaterial;
                }
                else {
                    col.renderer.material = materials.SkeletonMaterial;
                }
            }
            if ( tag == "muscularSystem" ) {
                if ( objectHighlightScript.ObjectMaterial != null ) {
                    col.renderer.material = objectHighlightScript.ObjectMaterial;
                }
                else {
                    col.renderer.material = materials.MuscleMaterial;
                }
            }
            if ( tag == "cirkulatorySystem" ) {
                if ( objectHighlightScript.ObjectMaterial != null ) {
                    col.renderer.material = objectHighlightScript.ObjectMaterial;
                }
                else {
                    col.renderer.material = materials.CirkulatoryMaterial;
                }
            }
            if ( tag == "nervousSystem" ) {
                if ( objectHighlightScript.ObjectMaterial != null ) {
                    col.renderer.material = objectHighlightScript.ObjectMaterial;
                }
                else {
                    col.renderer.material = materials.NervousMaterial;
                }
            }
            if ( tag == "urinarySystem" ) {
                if ( objectHighlightScript.ObjectMaterial != null ) {
                    col.renderer.material = objectHighlightScript.ObjectMaterial;
                }
                else {
                    col.renderer.material = materials.NervousMaterial;
                }
            }
            if ( tag == "digestiveSystem" ) {
                if ( objectHighlightScript.ObjectMaterial != null ) {
                    col.renderer.material = objectHighlightScript.ObjectMaterial;
                }
                else {
                    col.renderer.material = materials.NervousMaterial;
                }
            }
            if ( tag == "reproductiveSystem" ) {
                if ( objectHighlightScript.ObjectMaterial != null ) {
                    col.renderer.material = objectHighlightScript.ObjectMaterial;
                }
                else {
                    col.renderer.material = materials.NervousMaterial;
                }
            }
            if ( tag == "respiratorySystem" ) {
                if ( objectHighlightScript.ObjectMaterial != null ) {
                    col.renderer.material = objectHighlightScript.ObjectMaterial;
                }
                else {
                    col.renderer.material = materials.NervousMaterial;
                }
            }
            this.unfadingComplete = false;

            // Stores the restored material's alpha, so later restores and cutoff passes see the
            // object as opaque or faded according to that material.
            if ( tag != "group" && tag != "microlabel" && tag != "dummy" ) objectHighlightScript.AlphaValue = col.renderer.material.color.a;
        }
    }

    /// <summary>
    /// Ignored for unloaded or already hidden systems. Setting isVisible to false makes every later
    /// pass that checks it skip this system.
    /// </summary>
    public virtual void HideSystem(int index) {
        if ( TrackingControl.Systems[index].isLoaded && TrackingControl.Systems[index].isVisible ) {
            GameObject[] skeletalObjects = GameObject.FindGameObjectsWithTag( TrackingControl.Systems[index].tag );
            for ( int j = 0; j < skeletalObjects.Length; j++ ) {
                skeletalObjects[ j ].renderer.enabled = false;
                skeletalObjects[ j ].layer = 2;
            }
            // Cleared after the loop, so the loop still finds and hides all objects of the system.
            TrackingControl.Systems[index].isVisible = false;
        }
    }

    /// <summary>
    /// Shows the system and marks it visible, then trims it to the cutoff sphere if a target is
    /// selected. The trim runs even when the system was already visible.
    /// </summary>
    public virtual void UnhideSystem(int index) {
        if(TrackingControl.Systems[index].isLoaded && !TrackingControl.Systems[index].isVisible ) {
            GameObject[] skeletalObjects = GameObject.FindGameObjectsWithTag( TrackingControl.Systems[index].tag );
            for ( int j = 0; j < skeletalObjects.Length; j++ ) {
                skeletalObjects[ j ].renderer.enabled = true;
                skeletalObjects[ j ].layer = 0;
            }
            TrackingControl.Systems[index].isVisible = true;
        }
        if ( cam.currentTarget.name != "Center" ) RemoveObjectsOutsideCutoffDistance( cam.targetPosition );
    }

    /// <summary>
    /// Shows the objects but leaves isVisible false, so the passes gated on that flag keep skipping
    /// this system.
    /// </summary>
    public virtual void ShowSystem( int index ) {
        if ( TrackingControl.Systems[index].isLoaded && !TrackingControl.Systems[index].isVisible ) {
            GameObject[] skeletalObjects = GameObject.FindGameObjectsWithTag( TrackingControl.Systems[index].tag );
            for ( int j = 0; j < skeletalObjects.Length; j++ ) {
                skeletalObjects[ j ].renderer.enabled = true;
                skeletalObjects[ j ].layer = 0;
            }
        }
    }

    public virtual string test() {
        return "tester";
    }

    public virtual bool GetStateDirection() {
        return bForward;
    }

    public virtual int GetCurrentViewState() {
        return currentViewState;
    }

    public virtual int GetNextViewState() {
        return nextViewState;
    }

    public virtual int GetCurrentObjectState() {
        return currentObjectState;
    }

    public virtual int GetNextObjectState() {
        return nextObjectState;
    }

    public virtual bool CheckMicrolabelsMode() {
        return bMicroLabels;
    }

    public virtual int GetCurrentSeeThroughState() {
        return currentSeeThroughState;
    }

    public virtual bool GetPanelHierarchyVisibleStatus() {
        return PanelHierarchyVisible;
    }

    public virtual bool GetLabelHierarchyVisibleStatus() {
        return LabelHierarchyVisible;
    }

    public virtual void SetPanelHierarchyVisibleStatus(bool flag) {
        PanelHierarchyVisible = flag;
    }

    public virtual void SetLabelHierarchyVisibleStatus(bool flag) {
        LabelHierarchyVisible = flag;
    }

	public virtual void GetData() 
	{
	}

	public virtual bool InStandalone() 
	{
		return inStandalone;
	}

	/// <summary>
	/// ResetView uses this to leave the view alone while a quiz is running.
	/// </summary>
	public virtual QuizState GetQuizState() 
	{
		return QuizScript.GetCurrentQuizState( );
	}

    public virtual object ReturnBrowser() {
        return this.BrowserUsed;
    }

    public virtual void Main() {
      
    }
}
