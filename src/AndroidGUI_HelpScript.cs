/*
 * Draws and runs a help panel with Unity's immediate-mode GUI. The panel has four pages: a main
 * menu of section and link buttons, a scrollable list of control icons with captions, an options
 * page with an FPS toggle, and a feedback form that sends text over HTTP. Each frame, LateUpdate
 * asks the menu script for its app state to decide whether the panel is active, refreshes the FPS
 * label, and turns one-finger drags into scroll offsets; OnGUI draws nothing unless the panel is
 * active. In portrait OnGUI uses DisplayIPAD, a two-column strip along the bottom, plus a centred
 * pop-up for the controls; in landscape it uses Display, a column in the right third of the
 * screen. Start sets currentHelpSectionState to main and must run first, since it finds the other
 * components and builds the panel rectangle that both drawing methods depend on; after that only
 * button presses change the page.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// A MonoBehaviour, so Unity calls Start once, LateUpdate every frame and OnGUI for every GUI
/// event; the methods below rely on Start having run before the other two.
/// </summary>
[Serializable]
public class AndroidGUI_HelpScript : MonoBehaviour
{
    /// <summary>
    /// Menu script found in Start; its current app state decides, in LateUpdate, whether this panel
    /// is active at all.
    /// </summary>
    private AndroidGUI_MenuScript iMenu;
    /// <summary>
    /// FPS component on the object named MainCamera; the options page flips its show flag, and
    /// LateUpdate copies that flag into fpsState for the button caption.
    /// </summary>
    private FPS iFPS;
    /// <summary>
    /// True while the menu reports the help state. LateUpdate scrolls before it updates this flag,
    /// so touch scrolling uses the previous frame's value, while OnGUI later in the same frame sees
    /// the fresh one.
    /// </summary>
    private bool helpActive;
    /// <summary>
    /// Which page the panel shows; drawing and touch scrolling both branch on it.
    /// </summary>
    private helpSectionState currentHelpSectionState;
    /// <summary>
    /// Which tab of the portrait controls pop-up is shown; Start sets it to camera, so the pop-up
    /// first opens on the camera image.
    /// </summary>
    private active_options current_active_option;
    /// <summary>
    /// Content height, in GUI pixels, of the main-page scroll view in Display; written by
    /// CalculateHeightOfScrollableArea.
    /// </summary>
    [HideInInspector]
    public int heightOfScrollableArea;
    /// <summary>
    /// Content height of the commands-page scroll view in Display; it only scrolls when this
    /// exceeds the visible height.
    /// </summary>
    [HideInInspector]
    public int heightOfScrollableArea_commands;
    /// <summary>
    /// Only its Length is read: one entry per main-page row, nine as filled in Start.
    /// </summary>
    [HideInInspector]
    public string[] itemCount;
    /// <summary>
    /// Only its Length is read: sixteen entries as filled in Start, used to size the commands list.
    /// </summary>
    [HideInInspector]
    public string[] itemCount_commands;
    /// <summary>
    /// Camera script; while its cameraRotationStarted flag is set, a drag rotates the camera and
    /// does not also scroll the help lists.
    /// </summary>
    private MainCamera iCamScript;
    /// <summary>
    /// Shared GUI styles, found in Start; every button and label here takes its style from it.
    /// </summary>
    private GUIStyles iGUIStyles;
    public GUIStyle style_active;
    public GUIStyle style_not_active;
    /// <summary>
    /// Shows the portrait controls pop-up in OnGUI. DisplayIPAD sets it on every draw of the
    /// commands page, and the pop-up's Go Back clears it.
    /// </summary>
    public bool showImageOptions;
    /// <summary>
    /// Icons and images drawn beside buttons and captions. They are public and set from outside
    /// this class; none is assigned here.
    /// </summary>
    public Texture2D tReset;
    public Texture2D tLeft;
    public Texture2D tRight;
    public Texture2D tRegion;
    public Texture2D tGroup;
    public Texture2D tObjectState;
    public Texture2D tIncreaseRadius;
    public Texture2D tDecreaseRadius;
    public Texture2D tSystems;
    public Texture2D tHierarchy;
    public Texture2D tHelp;
    public Texture2D tBack;
    public Texture2D tPower;
    public Texture2D tPanUp;
    public Texture2D tPanDown;
    public Texture2D tData;
    public Texture2D tQuiz;
    public Texture2D tExitMenu;
    public Texture2D tBackButton;
    public Texture2D tCommandsButton;
    public Texture2D tOptionsButton;
    public Texture2D tFeedbackButton;
    public Texture2D tRateAppButton;
    public Texture2D tFacebookButton;
    public Texture2D tTwitterButton;
    public Texture2D tWWWButton;
    public Texture2D tWin;
    public Texture2D tMac;
    public Texture2D tAnatronicaPro;
    public Texture2D tZoomIn;
    public Texture2D tZoomOut;
    public Texture2D tCameraHelp;
    /// <summary>
    /// Contents of the feedback text area, capped at 400 characters by GUI.TextArea. While
    /// messageEmpty is set, the placeholder Message empty is written over it.
    /// </summary>
    public string feedbackText;
    /// <summary>
    /// Raised for five seconds by SendFeedback after a successful request, which swaps the intro
    /// text for a thank-you label.
    /// </summary>
    public bool messageSent;
    /// <summary>
    /// Raised for five seconds by SendFeedback when the text was empty. While it is set, every draw
    /// of the feedback page replaces the text with the placeholder.
    /// </summary>
    public bool messageEmpty;
    /// <summary>
    /// Scene settings read for orientation (inPortrait) and for which link buttons appear
    /// (inAmazon, adsEdition, inIPadFull, inIPadLite).
    /// </summary>
    private sceneControl iSceneControl;
    private TrackingControl iTrackingControl;
    private GameObject iMover;
    /// <summary>
    /// Scroll offset of the main page, returned by GUI.BeginScrollView in Display and also moved by
    /// touch drags in LateUpdate.
    /// </summary>
    [HideInInspector]
    public Vector2 scrollViewVector;
    /// <summary>
    /// Scroll offset of the commands page, updated the same two ways as scrollViewVector.
    /// </summary>
    [HideInInspector]
    public Vector2 scrollViewVector_commands;
    /// <summary>
    /// Gap in pixels used throughout the layout; Start sets it to 5, and most row positions are
    /// multiples of it plus 40-pixel row heights.
    /// </summary>
    private int Padding;
    /// <summary>
    /// Panel position and size, computed once in Start from the screen size and orientation and
    /// packed into GUIHelpGroup.
    /// </summary>
    private int GUIHelpGroupPosX;
    private int GUIHelpGroupPosY;
    private int GUIHelpGroupWidth;
    private int GUIHelpGroupHeight;
    /// <summary>
    /// Rectangle both drawing methods open as a GUI group, so every coordinate inside them is
    /// relative to its top-left corner.
    /// </summary>
    private CGUIElement GUIHelpGroup;
    /// <summary>
    /// Caption widths for the commands list: the short width follows a pair of icons, the long
    /// width follows a single icon.
    /// </summary>
    private int GUIHelpLabelWidthShort;
    private int GUIHelpLabelWidthLong;
    /// <summary>
    /// Caption text ON or OFF for the FPS button, copied from iFPS.show in LateUpdate while help is
    /// active.
    /// </summary>
    private string fpsState;

    /// <summary>
    /// Sets the same scroll and text defaults that Start sets again; these values hold before Start
    /// runs.
    /// </summary>
    public AndroidGUI_HelpScript()
    {
        this.scrollViewVector = Vector2.zero;
        this.scrollViewVector_commands = Vector2.zero;
        this.feedbackText = string.Empty;
    }

    /// <summary>
    /// Sizes the scroll content for the current page only, at 40 pixels per row plus a 5-pixel gap.
    /// The nine main items give 9*40 + 9*5 = 405, which is where the ninth row of Display ends when
    /// Padding is 5 (9*5 + 320 + 40). The sixteen commands give 16*45 - 20 = 700. On the options
    /// and feedback pages nothing is written.
    /// </summary>
    public virtual void CalculateHeightOfScrollableArea()
    {
        if (this.currentHelpSectionState == helpSectionState.main)
        {
            this.heightOfScrollableArea = 0;
            this.heightOfScrollableArea = this.itemCount.Length * 40 + this.itemCount.Length * 5;
        }
        else if (this.currentHelpSectionState == helpSectionState.commands)
        {
            this.heightOfScrollableArea_commands = 0;
            this.heightOfScrollableArea_commands = this.itemCount_commands.Length * 40 + this.itemCount_commands.Length * 5 - 20;
        }
    }

    /// <summary>
    /// Portrait layout: draws the current page inside GUIHelpGroup, which Start places as a
    /// 185-pixel strip along the bottom of the screen. The main page is a two-column grid of icon
    /// and button pairs with rows 45 pixels apart. The commands page only switches on the pop-up
    /// that OnGUI draws; options and feedback are drawn here in full.
    /// </summary>
    public virtual void DisplayIPAD()
    {
        GUI.BeginGroup(this.GUIHelpGroup.GetRectangle());
        if (this.currentHelpSectionState == helpSectionState.main)
        {
            GUI.DrawTexture(new Rect(0, this.Padding, 40, 40), this.tCommandsButton);
            // Each column is half the screen; on a 720-pixel-wide screen with Padding 5 each
            // button is 360 - 10 - 40 = 310 pixels wide and starts just after its 40-pixel icon.
            if (GUI.Button(new Rect(40, this.Padding, Screen.width / 2 - 2 * this.Padding - 40, 40), "Controls", this.iGUIStyles.ANDROID_HELP_BUTTON))
            {
                this.currentHelpSectionState = helpSectionState.commands;
                // The state is already commands here, so this sizes the commands list.
                this.CalculateHeightOfScrollableArea();
            }
            GUI.DrawTexture(new Rect(Screen.width / 2, this.Padding, 40, 40), this.tOptionsButton);
            if (GUI.Button(new Rect(Screen.width / 2 + 40, this.Padding, Screen.width / 2 - 2 * this.Padding - 40, 40), "Options", this.iGUIStyles.ANDROID_HELP_BUTTON))
            {
                this.currentHelpSectionState = helpSectionState.options;
            }
            GUI.DrawTexture(new Rect(0, this.Padding + 45, 40, 40), this.tFeedbackButton);
            if (GUI.Button(new Rect(40, this.Padding + 45, Screen.width / 2 - 2 * this.Padding - 40, 40), "Send Feedback", this.iGUIStyles.ANDROID_HELP_BUTTON))
            {
                this.currentHelpSectionState = helpSectionState.feedback;
                this.CalculateHeightOfScrollableArea();
            }
            // The Rate App cell appears only when neither iPad flag is set; otherwise the right
            // cell of this row stays empty.
            if (!this.iSceneControl.inIPadFull && !this.iSceneControl.inIPadLite)
            {
                GUI.DrawTexture(new Rect(Screen.width / 2, this.Padding + 45, 40, 40), this.tRateAppButton);
                if (GUI.Button(new Rect(Screen.width / 2 + 40, this.Padding + 45, Screen.width / 2 - 2 * this.Padding - 40, 40), "Rate App", this.iGUIStyles.ANDROID_HELP_BUTTON))
                {
                    // The store page chosen depends on adsEdition and inAmazon. As with every link
                    // button on this page, the app quits right after opening the page.
                    if (this.iSceneControl.adsEdition)
                    {
                        if (!this.iSceneControl.inAmazon)
                        {
                            Application.OpenURL("https://market.android.com/details?id=com.SyviVia.Anatronica");
                        }
                        else
                        {
                            Application.OpenURL("http://www.amazon.com/gp/mas/dl/android?p=com.SyviVia.Anatronica");
                        }
                        Application.Quit();
                    }
                    else
                    {
                        if (!this.iSceneControl.inAmazon)
                        {
                            Application.OpenURL("https://market.android.com/details?id=com.SyviVia.AnatronicaPro");
                        }
                        else
                        {
                            Application.OpenURL("http://www.amazon.com/gp/mas/dl/android?p=com.SyviVia.AnatronicaPro");
                        }
                        Application.Quit();
                    }
                }
            }
            GUI.DrawTexture(new Rect(0, this.Padding + 90, 40, 40), this.tFacebookButton);
            if (GUI.Button(new Rect(40, this.Padding + 90, Screen.width / 2 - 2 * this.Padding - 40, 40), "Facebook", this.iGUIStyles.ANDROID_HELP_BUTTON))
            {
                Application.OpenURL("https://www.facebook.com/pages/app-vendor/000000000000000");
                Application.Quit();
            }
            GUI.DrawTexture(new Rect(Screen.width / 2, this.Padding + 90, 40, 40), this.tTwitterButton);
            if (GUI.Button(new Rect(Screen.width / 2 + 40, this.Padding + 90, Screen.width / 2 - 2 * this.Padding - 40, 40), "Twitter", this.iGUIStyles.ANDROID_HELP_BUTTON))
            {
                Application.OpenURL("https://twitter.com/#!/app_vendor");
                Application.Quit();
            }
            GUI.DrawTexture(new Rect(0, this.Padding + 135, 40, 40), this.tWWWButton);
            if (GUI.Button(new Rect(40, this.Padding + 135, Screen.width / 2 - 2 * this.Padding - 40, 40), "www.app-vendor.example", this.iGUIStyles.ANDROID_HELP_BUTTON))
            {
                Application.OpenURL("http://www.app-vendor.example");
                Application.Quit();
            }
            // Two platform icons come before this button, so it starts 80 pixels into the right
            // column.
            GUI.DrawTexture(new Rect(Screen.width / 2, this.Padding + 135, 40, 40), this.tWin);
            GUI.DrawTexture(new Rect(Screen.width / 2 + 40, this.Padding + 135, 40, 40), this.tMac);
            if (GUI.Button(new Rect(Screen.width / 2 + 80, this.Padding + 135, Screen.width / 2 - 2 * this.Padding - 40, 40), "Desktop Version", this.iGUIStyles.ANDROID_HELP_BUTTON))
            {
                Application.OpenURL("http://www.app-vendor.example/buy.html");
                Application.Quit();
            }
        }
        else if (this.currentHelpSectionState == helpSectionState.commands)
        {
            // Set on every draw of this page, which keeps the pop-up open; only the pop-up's own
            // Go Back clears it and returns to main.
            this.showImageOptions = true;
        }
        else if (this.currentHelpSectionState == helpSectionState.options)
        {
            GUI.DrawTexture(new Rect(0, this.Padding, 40, 40), this.tBackButton);
            if (GUI.Button(new Rect(40, this.Padding, Screen.width - 50, 40), "Go Back", this.iGUIStyles.ANDROID_HELP_BUTTON))
            {
                this.currentHelpSectionState = helpSectionState.main;
            }
            // Flips the FPS flag directly. The caption changes on a later frame, when LateUpdate
            // copies the flag into fpsState.
            if (GUI.Button(new Rect(0, this.Padding + 45, Screen.width - 5, 40), "FPS [" + this.fpsState + "]", this.iGUIStyles.ANDROID_HELP_BUTTON))
            {
                this.iFPS.show = !this.iFPS.show;
            }
        }
        else if (this.currentHelpSectionState == helpSectionState.feedback)
        {
            GUI.DrawTexture(new Rect(0, this.Padding, 40, 40), this.tBackButton);
            if (GUI.Button(new Rect(40, this.Padding, 160, 40), "Go Back", this.iGUIStyles.ANDROID_HELP_BUTTON))
            {
                this.currentHelpSectionState = helpSectionState.main;
            }
            // The 200-pixel column on the left holds either the intro text or, while messageSent
            // is set, the thank-you label.
            if (this.messageSent)
            {
                GUI.Label(new Rect(0, this.Padding + 45, 200, 75), "Thank you!", this.iGUIStyles.ANDROID_FEEDBACK);
            }
            else
            {
                GUI.Label(new Rect(0, this.Padding + 45, 200, 75), "We welcome your feedback, good or bad, as well as any suggestions you may have. Include your email if you want to be contacted.", this.iGUIStyles.ANDROID_OBJECT_DATA_SMALLER);
            }
            // GUI.TextArea returns the edited text, so it must be assigned back on every draw or
            // typing would be lost.
            this.feedbackText = GUI.TextArea(new Rect(205, this.Padding + 45, Screen.width - 215, 105), this.feedbackText, 400);
            // GUI.Button is evaluated first, so the button is always drawn, but nothing is sent
            // while the text equals the placeholder. Empty text is still passed on, and
            // SendFeedback answers it by raising messageEmpty.
            if ((GUI.Button(new Rect(205, this.Padding, Screen.width - 50 - 120, 40), "Send Feedback", this.iGUIStyles.ANDROID_HELP_BUTTON)) && (this.feedbackText != "Message empty"))
            {
                Debug.Log("feedback: " + this.feedbackText);
                this.StartCoroutine(this.SendFeedback(this.feedbackText));
            }
            // Placed after the text area, so the placeholder overwrites anything typed, on every
            // draw for as long as messageEmpty stays set.
            if (this.messageEmpty)
            {
                this.feedbackText = "Message empty";
            }
        }
        // Closes the group opened at the top; every page branch falls through to here.
        GUI.EndGroup();
    }

    /// <summary>
    /// Landscape layout: the same four pages as DisplayIPAD, but as one column in GUIHelpGroup, the
    /// right third of the screen. The main and commands pages sit in scroll views whose content
    /// heights come from CalculateHeightOfScrollableArea and whose offsets LateUpdate also moves.
    /// Main-page rows are 40 pixels tall with one more Padding per row, so row n starts at
    /// (n+1)*Padding + 40*n.
    /// </summary>
    public virtual void Display()
    {
        GUI.BeginGroup(this.GUIHelpGroup.GetRectangle());
        if (this.currentHelpSectionState == helpSectionState.main)
        {
            // The visible area is the column width (Screen.width/3 - 15 with Padding 5, so 625 on
            // a 1920-wide screen) by the screen height less padding. The content rect has the same
            // width, so only its height can overflow.
            this.scrollViewVector = GUI.BeginScrollView(new Rect(this.Padding, this.Padding, Screen.width / 3 - 3 * this.Padding, Screen.height - 2 * this.Padding), this.scrollViewVector, new Rect(this.Padding, this.Padding, Screen.width / 3 - 3 * this.Padding, this.heightOfScrollableArea));
            GUI.DrawTexture(new Rect(this.Padding, this.Padding, 40, 40), this.tCommandsButton);
            if (GUI.Button(new Rect(this.Padding + 40, this.Padding, Screen.width / 3 - 3 * this.Padding - 40, 40), "Controls", this.iGUIStyles.ANDROID_SYSTEMS_BUTTON))
            {
                this.currentHelpSectionState = helpSectionState.commands;
                this.CalculateHeightOfScrollableArea();
            }
            GUI.DrawTexture(new Rect(this.Padding, (2 * this.Padding) + 40, 40, 40), this.tOptionsButton);
            if (GUI.Button(new Rect(this.Padding + 40, (2 * this.Padding) + 40, Screen.width / 3 - 3 * this.Padding - 40, 40), "Options", this.iGUIStyles.ANDROID_SYSTEMS_BUTTON))
            {
                this.currentHelpSectionState = helpSectionState.options;
            }
            GUI.DrawTexture(new Rect(this.Padding, (3 * this.Padding) + 80, 40, 40), this.tFeedbackButton);
            if (GUI.Button(new Rect(this.Padding + 40, (3 * this.Padding) + 80, Screen.width / 3 - 3 * this.Padding - 40, 40), "Send Feedback", this.iGUIStyles.ANDROID_SYSTEMS_BUTTON))
            {
                this.currentHelpSectionState = helpSectionState.feedback;
                this.CalculateHeightOfScrollableArea();
            }
            // With inAmazon set there is no Rate App row; the rows below keep the same step but
            // sit 40 pixels higher than in the else branch.
            if (this.iSceneControl.inAmazon)
            {
                GUI.DrawTexture(new Rect(this.Padding, (5 * this.Padding) + 120, 40, 40), this.tFacebookButton);
                if (GUI.Button(new Rect(this.Padding + 40, (5 * this.Padding) + 120, Screen.width / 3 - 3 * this.Padding - 40, 40), "Facebook", this.iGUIStyles.ANDROID_SYSTEMS_BUTTON))
                {
                    Application.OpenURL("https://www.facebook.com/pages/app-vendor/000000000000000");
                    Application.Quit();
                }
                GUI.DrawTexture(new Rect(this.Padding, (6 * this.Padding) + 160, 40, 40), this.tTwitterButton);
                if (GUI.Button(new Rect(this.Padding + 40, (6 * this.Padding) + 160, Screen.width / 3 - 3 * this.Padding - 40, 40), "Twitter", this.iGUIStyles.ANDROID_SYSTEMS_BUTTON))
                {
                    Application.OpenURL("https://twitter.com/#!/app_vendor");
                    Application.Quit();
                }
                GUI.DrawTexture(new Rect(this.Padding, (7 * this.Padding) + 200, 40, 40), this.tWWWButton);
                if (GUI.Button(new Rect(this.Padding + 40, (7 * this.Padding) + 200, Screen.width / 3 - 3 * this.Padding - 40, 40), "www.app-vendor.example", this.iGUIStyles.ANDROID_SYSTEMS_BUTTON))
                {
                    Application.OpenURL("http://www.app-vendor.example");
                    Application.Quit();
                }
                // adsEdition adds a row for the ads-free button, which pushes the Desktop Version
                // row down one step.
                if (this.iSceneControl.adsEdition)
                {
                    GUI.DrawTexture(new Rect(this.Padding, (8 * this.Padding) + 240, 40, 40), this.tAnatronicaPro);
                    if (GUI.Button(new Rect(this.Padding + 40, (8 * this.Padding) + 240, Screen.width / 3 - 3 * this.Padding - 40, 40), "Anatronica ADS FREE", this.iGUIStyles.ANDROID_SYSTEMS_BUTTON))
                    {
                        if (this.iSceneControl.inAmazon)
                        {
                            Application.OpenURL("http://www.amazon.com/gp/mas/dl/android?p=com.SyviVia.AnatronicaPro");
                        }
                        else
                        {
                            Application.OpenURL("https://market.android.com/details?id=com.SyviVia.AnatronicaPro");
                        }
                        Application.Quit();
                    }
                    GUI.DrawTexture(new Rect(this.Padding, (9 * this.Padding) + 280, 40, 40), this.tWin);
                    GUI.DrawTexture(new Rect(this.Padding + 40, (9 * this.Padding) + 280, 40, 40), this.tMac);
                    // The two platform icons take 80 pixels, so this button is 80 pixels narrower
                    // than the others and starts after them.
                    if (GUI.Button(new Rect(this.Padding + 80, (9 * this.Padding) + 280, Screen.width / 3 - 3 * this.Padding - 80, 40), "Desktop Version", this.iGUIStyles.ANDROID_SYSTEMS_BUTTON))
                    {
                        Application.OpenURL("http://www.app-vendor.example/buy.html");
                        Application.Quit();
                    }
                }
                else
                {
                    GUI.DrawTexture(new Rect(this.Padding, (8 * this.Padding) + 240, 40, 40), this.tWin);
                    GUI.DrawTexture(new Rect(this.Padding + 40, (8 * this.Padding) + 240, 40, 40), this.tMac);
                    if (GUI.Button(new Rect(this.Padding + 80, (8 * this.Padding) + 240, Screen.width / 3 - 3 * this.Padding - 80, 40), "Desktop Version", this.iGUIStyles.ANDROID_SYSTEMS_BUTTON))
                    {
                        Application.OpenURL("http://www.app-vendor.example/buy.html");
                        Application.Quit();
                    }
                }
            }
            else
            {
                // Rate App row, shown only outside inAmazon; the page opened depends on adsEdition
                // and inAmazon, and the app then quits.
                GUI.DrawTexture(new Rect(this.Padding, (4 * this.Padding) + 120, 40, 40), this.tRateAppButton);
                if (GUI.Button(new Rect(this.Padding + 40, (4 * this.Padding) + 120, Screen.width / 3 - 3 * this.Padding - 40, 40), "Rate App", this.iGUIStyles.ANDROID_SYSTEMS_BUTTON))
                {
                    if (this.iSceneControl.adsEdition)
                    {
                        if (!this.iSceneControl.inAmazon)
                        {
                            Application.OpenURL("https://market.android.com/details?id=com.SyviVia.Anatronica");
                        }
                        else
                        {
                            Application.OpenURL("http://www.amazon.com/gp/mas/dl/android?p=com.SyviVia.Anatronica");
                        }
                        Application.Quit();
                    }
                    else
                    {
                        if (!this.iSceneControl.inAmazon)
                        {
                            Application.OpenURL("https://market.android.com/details?id=com.SyviVia.AnatronicaPro");
                        }
                        else
                        {
                            Application.OpenURL("http://www.amazon.com/gp/mas/dl/android?p=com.SyviVia.AnatronicaPro");
                        }
                        Application.Quit();
                    }
                }
                GUI.DrawTexture(new Rect(this.Padding, (5 * this.Padding) + 160, 40, 40), this.tFacebookButton);
                if (GUI.Button(new Rect(this.Padding + 40, (5 * this.Padding) + 160, Screen.width / 3 - 3 * this.Padding - 40, 40), "Facebook", this.iGUIStyles.ANDROID_SYSTEMS_BUTTON))
                {
                    Application.OpenURL("https://www.facebook.com/pages/app-vendor/000000000000000");
                    Application.Quit();
                }
                GUI.DrawTexture(new Rect(this.Padding, (6 * this.Padding) + 200, 40, 40), this.tTwitterButton);
                if (GUI.Button(new Rect(this.Padding + 40, (6 * this.Padding) + 200, Screen.width / 3 - 3 * this.Padding - 40, 40), "Twitter", this.iGUIStyles.ANDROID_SYSTEMS_BUTTON))
                {
                    Application.OpenURL("https://twitter.com/#!/app_vendor");
                    Application.Quit();
                }
                GUI.DrawTexture(new Rect(this.Padding, (7 * this.Padding) + 240, 40, 40), this.tWWWButton);
                if (GUI.Button(new Rect(this.Padding + 40, (7 * this.Padding) + 240, Screen.width / 3 - 3 * this.Padding - 40, 40), "www.app-vendor.example", this.iGUIStyles.ANDROID_SYSTEMS_BUTTON))
                {
                    Application.OpenURL("http://www.app-vendor.example");
                    Application.Quit();
                }
                if (this.iSceneControl.adsEdition)
                {
                    GUI.DrawTexture(new Rect(this.Padding, (8 * this.Padding) + 280, 40, 40), this.tAnatronicaPro);
                    if (GUI.Button(new Rect(this.Padding + 40, (8 * this.Padding) + 280, Screen.width / 3 - 3 * this.Padding - 40, 40), "Anatronica ADS FREE", this.iGUIStyles.ANDROID_SYSTEMS_BUTTON))
                    {
                        Application.OpenURL("https://market.android.com/details?id=com.SyviVia.AnatronicaPro");
                        Application.Quit();
                    }
                    GUI.DrawTexture(new Rect(this.Padding, (9 * this.Padding) + 320, 40, 40), this.tWin);
                    GUI.DrawTexture(new Rect(this.Padding + 40, (9 * this.Padding) + 320, 40, 40), this.tMac);
                    if (GUI.Button(new Rect(this.Padding + 80, (9 * this.Padding) + 320, Screen.width / 3 - 3 * this.Padding - 80, 40), "Desktop Version", this.iGUIStyles.ANDROID_SYSTEMS_BUTTON))
                    {
                        Application.OpenURL("http://www.app-vendor.example/buy.html");
                        Application.Quit();
                    }
                }
                else
                {
                    GUI.DrawTexture(new Rect(this.Padding, (8 * this.Padding) + 280, 40, 40), this.tWin);
                    GUI.DrawTexture(new Rect(this.Padding + 40, (8 * this.Padding) + 280, 40, 40), this.tMac);
                    if (GUI.Button(new Rect(this.Padding + 80, (8 * this.Padding) + 280, Screen.width / 3 - 3 * this.Padding - 80, 40), "Desktop Version", this.iGUIStyles.ANDROID_SYSTEMS_BUTTON))
                    {
                        Application.OpenURL("http://www.app-vendor.example/buy.html");
                        Application.Quit();
                    }
                }
            }
            // The scroll view must be closed before GUI.EndGroup below.
            GUI.EndScrollView();
        }
        else if (this.currentHelpSectionState == helpSectionState.commands)
        {
            // The visible area is 60 pixels shorter than the main page's, and the content is 30
            // pixels narrower than the view; the content height is the 700 computed for sixteen
            // items.
            this.scrollViewVector_commands = GUI.BeginScrollView(new Rect(this.Padding, this.Padding, Screen.width / 3 - 3 * this.Padding, (Screen.height - 2 * this.Padding) - 60), this.scrollViewVector_commands, new Rect(this.Padding, this.Padding, Screen.width / 3 - 3 * this.Padding - 30, this.heightOfScrollableArea_commands));
            GUI.DrawTexture(new Rect(this.Padding, this.Padding, 40, 40), this.tBackButton);
            if (GUI.Button(new Rect(this.Padding + 40, this.Padding, Screen.width / 3 - 3 * this.Padding - 40, 40), "Go Back", this.iGUIStyles.ANDROID_SYSTEMS_BUTTON))
            {
                this.currentHelpSectionState = helpSectionState.main;
                // Returning to main also resizes the main scroll content.
                this.CalculateHeightOfScrollableArea();
            }
            // The list below is captions only: icons and labels with no buttons. Rows step 40
            // pixels, but the Padding multiple does not always rise by one per row; three rows use
            // 4*Padding. With Padding 5 the last row ends at 10*5 + 525 + 40 = 615, inside the
            // 700-pixel content.
            GUI.DrawTexture(new Rect(this.Padding, this.Padding + 45, 40, 40), this.tReset);
            GUI.Label(new Rect(45, this.Padding + 45, this.GUIHelpLabelWidthLong, 40), "Camera Reset", this.iGUIStyles.ANDROID_OBJECT_DATA_SMALLER);
            // Paired icons sit at x 5 and 45, so their caption starts at 90 and uses the short
            // label width.
            GUI.DrawTexture(new Rect(5, this.Padding + 85, 40, 40), this.tLeft);
            GUI.DrawTexture(new Rect(45, this.Padding + 85, 40, 40), this.tRight);
            GUI.Label(new Rect(90, this.Padding + 85, this.GUIHelpLabelWidthShort, 40), "Camera Rotate Left/Right", this.iGUIStyles.ANDROID_OBJECT_DATA_SMALLER);
            GUI.DrawTexture(new Rect(5, (2 * this.Padding) + 125, 40, 40), this.tRegion);
            GUI.Label(new Rect(45, (2 * this.Padding) + 125, this.GUIHelpLabelWidthLong, 40), "Toogle Isolate Mode", this.iGUIStyles.ANDROID_OBJECT_DATA_SMALLER);
            GUI.DrawTexture(new Rect(5, (3 * this.Padding) + 165, 40, 40), this.tObjectState);
            GUI.Label(new Rect(45, (3 * this.Padding) + 165, this.GUIHelpLabelWidthLong, 40), "Cycle Object States", this.iGUIStyles.ANDROID_OBJECT_DATA_SMALLER);
            GUI.DrawTexture(new Rect(5, (4 * this.Padding) + 205, 40, 40), this.tIncreaseRadius);
            GUI.DrawTexture(new Rect(45, (4 * this.Padding) + 205, 40, 40), this.tDecreaseRadius);
            GUI.Label(new Rect(90, (4 * this.Padding) + 205, this.GUIHelpLabelWidthShort, 60), "Increase/Decrease Radius", this.iGUIStyles.ANDROID_OBJECT_DATA_SMALLER);
            GUI.DrawTexture(new Rect(this.Padding, (4 * this.Padding) + 245, 40, 40), this.tPower);
            GUI.Label(new Rect(45, (4 * this.Padding) + 245, this.GUIHelpLabelWidthLong, 40), "Exit App", this.iGUIStyles.ANDROID_OBJECT_DATA_SMALLER);
            GUI.DrawTexture(new Rect(5, (4 * this.Padding) + 285, 40, 40), this.tPanUp);
            GUI.DrawTexture(new Rect(45, (4 * this.Padding) + 285, 40, 40), this.tPanDown);
            GUI.Label(new Rect(90, (4 * this.Padding) + 285, this.GUIHelpLabelWidthShort, 60), "Camera Pan Up/Down", this.iGUIStyles.ANDROID_OBJECT_DATA_SMALLER);
            GUI.DrawTexture(new Rect(5, (5 * this.Padding) + 325, 40, 40), this.tSystems);
            GUI.Label(new Rect(45, (5 * this.Padding) + 325, this.GUIHelpLabelWidthLong, 40), "Anatomy Systems", this.iGUIStyles.ANDROID_OBJECT_DATA_SMALLER);
            GUI.DrawTexture(new Rect(5, (6 * this.Padding) + 365, 40, 40), this.tHierarchy);
            GUI.Label(new Rect(45, (6 * this.Padding) + 365, this.GUIHelpLabelWidthLong, 40), "Show Object Hierarchy", this.iGUIStyles.ANDROID_OBJECT_DATA_SMALLER);
            GUI.DrawTexture(new Rect(5, (7 * this.Padding) + 405, 40, 40), this.tHelp);
            GUI.Label(new Rect(45, (7 * this.Padding) + 405, 180, 60), "Show Help", this.iGUIStyles.ANDROID_OBJECT_DATA_SMALLER);
            GUI.DrawTexture(new Rect(5, (8 * this.Padding) + 445, 40, 40), this.tData);
            GUI.Label(new Rect(45, (8 * this.Padding) + 445, 180, 60), "Show Object Data", this.iGUIStyles.ANDROID_OBJECT_DATA_SMALLER);
            GUI.DrawTexture(new Rect(5, (9 * this.Padding) + 485, 40, 40), this.tQuiz);
            GUI.Label(new Rect(45, (9 * this.Padding) + 485, this.GUIHelpLabelWidthLong, 40), "Start Quiz", this.iGUIStyles.ANDROID_OBJECT_DATA_SMALLER);
            GUI.DrawTexture(new Rect(5, (10 * this.Padding) + 525, 40, 40), this.tExitMenu);
            GUI.Label(new Rect(45, (10 * this.Padding) + 525, this.GUIHelpLabelWidthLong, 40), "Go to Main Menu", this.iGUIStyles.ANDROID_OBJECT_DATA_SMALLER);
            GUI.EndScrollView();
        }
        else if (this.currentHelpSectionState == helpSectionState.options)
        {
            // Options page: a Go Back button and the FPS toggle, with no scroll view.
            GUI.DrawTexture(new Rect(this.Padding, this.Padding, 40, 40), this.tBackButton);
            if (GUI.Button(new Rect(this.Padding + 40, this.Padding, Screen.width / 3 - 3 * this.Padding - 40, 40), "Go Back", this.iGUIStyles.ANDROID_SYSTEMS_BUTTON))
            {
                this.currentHelpSectionState = helpSectionState.main;
            }
            // Same toggle as in DisplayIPAD; the caption catches up when LateUpdate next runs.
            if (GUI.Button(new Rect(this.Padding, this.Padding + 45, Screen.width / 3 - 3 * this.Padding, 40), "FPS [" + this.fpsState + "]", this.iGUIStyles.ANDROID_SYSTEMS_BUTTON))
            {
                this.iFPS.show = !this.iFPS.show;
            }
        }
        else if (this.currentHelpSectionState == helpSectionState.feedback)
        {
            GUI.DrawTexture(new Rect(this.Padding, this.Padding, 40, 40), this.tBackButton);
            if (GUI.Button(new Rect(this.Padding + 40, this.Padding, Screen.width / 3 - 3 * this.Padding - 40, 40), "Go Back", this.iGUIStyles.ANDROID_SYSTEMS_BUTTON))
            {
                this.currentHelpSectionState = helpSectionState.main;
            }
            // Intro text or thank-you label in a 75-pixel band under Go Back, chosen by
            // messageSent.
            if (this.messageSent)
            {
                GUI.Label(new Rect(2, this.Padding + 43, Screen.width / 3 - 3 * this.Padding, 75), "Thank you!", this.iGUIStyles.ANDROID_FEEDBACK);
            }
            else
            {
                GUI.Label(new Rect(2, this.Padding + 43, Screen.width / 3 - 3 * this.Padding, 75), "We welcome your feedback, good or bad, as well as any suggestions you may have. Include your email if you want to be contacted.", this.iGUIStyles.ANDROID_OBJECT_DATA);
            }
            // The text area is 200 pixels tall here, with the send button below it at Padding +
            // 335.
            this.feedbackText = GUI.TextArea(new Rect(this.Padding, this.Padding + 130, Screen.width / 3 - 3 * this.Padding, 200), this.feedbackText, 400);
            GUI.DrawTexture(new Rect(this.Padding, this.Padding + 335, 40, 40), this.tFeedbackButton);
            // As in DisplayIPAD, clicks are ignored while the text equals the placeholder.
            if ((GUI.Button(new Rect(this.Padding + 40, this.Padding + 335, Screen.width / 3 - 3 * this.Padding - 40, 40), "Send Feedback", this.iGUIStyles.ANDROID_SYSTEMS_BUTTON)) && (this.feedbackText != "Message empty"))
            {
                Debug.Log("feedback: " + this.feedbackText);
                this.StartCoroutine(this.SendFeedback(this.feedbackText));
            }
            if (this.messageEmpty)
            {
                this.feedbackText = "Message empty";
            }
        }
        GUI.EndGroup();
    }

    /// <summary>
    /// Runs after every Update and before OnGUI in the same frame. It scrolls first and then
    /// refreshes helpActive, so OnGUI sees this frame's state.
    /// </summary>
    public virtual void LateUpdate()
    {
        // Only a single finger in the Moved phase scrolls, and only when that drag is not already
        // rotating the camera.
        if ((this.helpActive && (Input.touchCount == 1)) && ((Input.GetTouch(0).phase == TouchPhase.Moved) && !this.iCamScript.cameraRotationStarted))
        {
            if (this.currentHelpSectionState == helpSectionState.main)
            {
                // An upward drag has a positive delta y in screen space, and the offset drops by
                // four times that distance: 10 pixels up takes y from 100 to 60.
                this.scrollViewVector.y -= Input.GetTouch(0).deltaPosition.y * 4f;
            }
            else
            {
                // Drags scroll only the main and commands pages; on the options and feedback pages
                // they do nothing.
                if (this.currentHelpSectionState == helpSectionState.commands)
                {
                    this.scrollViewVector_commands.y -= Input.GetTouch(0).deltaPosition.y * 4f;
                }
            }
        }
        // The panel is active only while the menu reports the help state. The FPS label is
        // refreshed only during that time.
        if (this.iMenu.GetCurrentAppState() == (int)appState.help)
        {
            this.helpActive = true;
            if (this.iFPS.show)
            {
                this.fpsState = "ON";
            }
            else
            {
                this.fpsState = "OFF";
            }
        }
        else
        {
            this.helpActive = false;
        }
    }

    /// <summary>
    /// Coroutine started by the send buttons. Empty text raises messageEmpty for five seconds;
    /// otherwise the text goes out in a GET request, and on success messageSent is raised for five
    /// seconds. It talks to the drawing methods only through these two flags and the text passed
    /// in.
    /// </summary>
    public virtual IEnumerator SendFeedback(string feedbackText)
    {
        Debug.Log("feedback (in function): " + feedbackText);
        // Only text with no characters counts as empty; text made only of spaces goes to the
        // request branch.
        if (feedbackText == string.Empty)
        {
            this.messageEmpty = true;
            this.messageSent = false;
            // During this wait each draw of the feedback page writes the placeholder into the text
            // area. Afterwards the placeholder stays until the user edits it, and the send buttons
            // ignore it.
            yield return new WaitForSeconds(5f);
            this.messageEmpty = false;
        }
        else
        {
            // Spaces become hyphens before URL-escaping, so hello there is sent as hello-there.
            feedbackText = feedbackText.Replace(" ", "-");
            WWW w = new WWW("http://www.app-vendor.example/process-submission.php?object=" + string.Empty + "&image=" + string.Empty + "&text=" + string.Empty + "&book=" + string.Empty + "&email=" + string.Empty + "&message=" + WWW.EscapeURL(feedbackText));
            // Yielding the WWW object suspends the coroutine until the request completes.
            yield return w;
            // An error is logged and the thank-you label is not shown, so the message can be sent
            // again.
            if (w.error != null)
            {
                Debug.Log(w.error);
                w.Dispose();
                yield break;
            }
            w.Dispose();
            // Shows the thank-you label for five seconds, then restores the intro text.
            this.messageSent = true;
            this.messageEmpty = false;
            yield return new WaitForSeconds(5f);
            this.messageSent = false;
        }
    }

    /// <summary>
    /// Called by Unity for each GUI event. Draws nothing unless LateUpdate has marked help as
    /// active. In portrait it draws the optional pop-up first and then the bottom strip; in
    /// landscape it draws only the side column.
    /// </summary>
    public virtual void OnGUI()
    {
        if (this.helpActive)
        {
            if (this.iSceneControl.inPortrait)
            {
                // Pop-up for the commands page: a 304 by 489 box centred on the screen, at (208,
                // 396) on a 720 by 1280 screen. startControlsShown is set while it is open and
                // cleared by its Go Back.
                if (this.showImageOptions)
                {
                    this.iSceneControl.startControlsShown = true;
                    GUI.BeginGroup(new Rect((Screen.width / 2) - 152, (Screen.height / 2) - 244, 304, 489));
                    GUI.Box(new Rect(0, 0, 304, 489), string.Empty);
                    GUI.Box(new Rect(0, 0, 304, 489), string.Empty);
                    // Two tabs: the active tab's button uses the active style and does nothing
                    // when pressed, while the other button switches current_active_option.
                    if (this.current_active_option == active_options.commands)
                    {
                        GUI.DrawTexture(new Rect(5, 5, 64, 64), this.tReset);
                        GUI.DrawTexture(new Rect(70, 5, 64, 64), this.tPower);
                        GUI.Label(new Rect(140, 5, 160, 64), "Reset Scene\nExit App", this.iGUIStyles.ANDROID_HELP_LABEL);
                        GUI.DrawTexture(new Rect(5, 70, 64, 64), this.tLeft);
                        GUI.DrawTexture(new Rect(70, 70, 64, 64), this.tRight);
                        GUI.Label(new Rect(140, 70, 160, 64), "Rotate Left\nRotate Right", this.iGUIStyles.ANDROID_HELP_LABEL);
                        GUI.DrawTexture(new Rect(5, 135, 64, 64), this.tZoomIn);
                        GUI.DrawTexture(new Rect(70, 135, 64, 64), this.tZoomOut);
                        GUI.Label(new Rect(140, 135, 160, 64), "Zoom In\nZoom Out", this.iGUIStyles.ANDROID_HELP_LABEL);
                        GUI.DrawTexture(new Rect(5, 200, 64, 64), this.tPanUp);
                        GUI.DrawTexture(new Rect(70, 200, 64, 64), this.tPanDown);
                        GUI.Label(new Rect(140, 200, 160, 64), "Pan Up\nPan Down", this.iGUIStyles.ANDROID_HELP_LABEL);
                        GUI.DrawTexture(new Rect(5, 265, 64, 64), this.tIncreaseRadius);
                        GUI.DrawTexture(new Rect(70, 265, 64, 64), this.tDecreaseRadius);
                        GUI.Label(new Rect(140, 265, 160, 64), "Increase Radius\nDecrease Radius", this.iGUIStyles.ANDROID_HELP_LABEL);
                        GUI.DrawTexture(new Rect(5, 330, 64, 64), this.tObjectState);
                        GUI.DrawTexture(new Rect(70, 330, 64, 64), this.tRegion);
                        GUI.Label(new Rect(140, 330, 160, 64), "Transparent/Hidden\nIsolate/Unisolate", this.iGUIStyles.ANDROID_HELP_LABEL);
                        GUI.Button(new Rect(5, 399, 147, 40), "Controls", this.iGUIStyles.ANDROID_HELP_BUTTON_ACTIVE);
                        if (GUI.Button(new Rect(152, 399, 147, 40), "Camera", this.iGUIStyles.ANDROID_HELP_BUTTON_NOT_ACTIVE))
                        {
                            this.current_active_option = active_options.camera;
                        }
                    }
                    else
                    {
                        if (this.current_active_option == active_options.camera)
                        {
                            // The camera tab is one image filling the area above the tab buttons.
                            GUI.DrawTexture(new Rect(5, 5, 294, 390), this.tCameraHelp);
                            if (GUI.Button(new Rect(5, 399, 147, 40), "Controls", this.iGUIStyles.ANDROID_HELP_BUTTON_NOT_ACTIVE))
                            {
                                this.current_active_option = active_options.commands;
                            }
                            GUI.Button(new Rect(152, 399, 147, 40), "Camera", this.iGUIStyles.ANDROID_HELP_BUTTON_ACTIVE);
                        }
                    }
                    // Go Back is outside the tab branches, so it appears on both tabs.
                    GUI.DrawTexture(new Rect(5, 444, 40, 40), this.tBackButton);
                    if (GUI.Button(new Rect(45, 444, 254, 40), "Go Back", this.iGUIStyles.ANDROID_HELP_BUTTON))
                    {
                        this.currentHelpSectionState = helpSectionState.main;
                        this.showImageOptions = false;
                        this.iSceneControl.startControlsShown = false;
                    }
                    GUI.EndGroup();
                }
                // Drawn after the pop-up on every portrait pass. On the commands page it sets
                // showImageOptions again; after the pop-up's Go Back the state is already main, so
                // the pop-up stays closed.
                this.DisplayIPAD();
            }
            else
            {
                this.Display();
            }
        }
    }

    /// <summary>
    /// Finds the other components by tag or by object name, so those objects must exist when this
    /// runs. It then sizes the panel for the orientation at this moment and sizes the main-page
    /// scroll content. Nothing here recomputes the layout if the screen changes later.
    /// </summary>
    public virtual void Start()
    {
        this.currentHelpSectionState = helpSectionState.main;
        this.current_active_option = active_options.camera;
        this.iCamScript = GameObject.FindWithTag("MainCamera").GetComponent<MainCamera>();
        this.iFPS = GameObject.Find("MainCamera").GetComponent<FPS>();
        this.iSceneControl = GameObject.FindWithTag("sceneControl").GetComponent<sceneControl>();
        this.iGUIStyles = GameObject.Find("GUIStyles").GetComponent<GUIStyles>();
        this.iMenu = GameObject.Find("AndroidGUI_Menu").GetComponent<AndroidGUI_MenuScript>();
        this.helpActive = false;
        this.Padding = 5;
        if (!this.iSceneControl.inPortrait)
        {
            // On a 1920 by 1080 screen the panel is 635 by 1070 at (1280, 5), the right third
            // inset by Padding, with labels 480 and 384 pixels wide.
            this.GUIHelpGroupWidth = Screen.width / 3 - this.Padding;
            this.GUIHelpGroupHeight = Screen.height - 2 * this.Padding;
            this.GUIHelpGroupPosX = Screen.width - Screen.width / 3;
            this.GUIHelpGroupPosY = this.Padding;
            this.GUIHelpGroup = new CGUIElement(this.GUIHelpGroupPosX, this.GUIHelpGroupPosY, this.GUIHelpGroupWidth, this.GUIHelpGroupHeight, string.Empty);
            this.GUIHelpLabelWidthLong = Screen.width / 4;
            this.GUIHelpLabelWidthShort = Screen.width / 5;
        }
        else
        {
            // On a 720 by 1280 screen the panel is a 710 by 185 strip at (5, 1095) along the
            // bottom, with labels 355 and 144 pixels wide.
            this.GUIHelpGroupWidth = Screen.width - 2 * this.Padding;
            this.GUIHelpGroupHeight = 185;
            this.GUIHelpGroupPosX = this.Padding;
            this.GUIHelpGroupPosY = Screen.height - 185;
            this.GUIHelpGroup = new CGUIElement(this.GUIHelpGroupPosX, this.GUIHelpGroupPosY, this.GUIHelpGroupWidth, this.GUIHelpGroupHeight, string.Empty);
            this.GUIHelpLabelWidthLong = Screen.width / 2 - this.Padding;
            this.GUIHelpLabelWidthShort = Screen.width / 5;
        }
        this.fpsState = "OFF";
        this.scrollViewVector = Vector2.zero;
        this.scrollViewVector_commands = Vector2.zero;
        // The entries are only counted: nine rows for main and sixteen for commands.
        this.itemCount = new string[] { "hotkeys", "feedback", "rate", "facebook", "tweeter", "www", "wwwdesktop", "fps", "logo" };
        this.itemCount_commands = new string[] { "power", "reset", "pan_down", "pan_up", "rotate_left", "rotate_right", "region", "transparent", "region_decrease", "region_increase", "body", "hierarchy", "data", "help", "quiz", "exit_menu" };
        // The state is main here, so only heightOfScrollableArea is set; the commands height is
        // set when that page is opened.
        this.CalculateHeightOfScrollableArea();
        this.style_active = this.iGUIStyles.ANDROID_HELP_BUTTON_ACTIVE;
        this.style_not_active = this.iGUIStyles.ANDROID_HELP_BUTTON_NOT_ACTIVE;
    }

    /// <summary>
    /// Exposes the panel rectangle built in Start; before Start runs, GUIHelpGroup is null and this
    /// call throws.
    /// </summary>
    public virtual Rect GetRect() => 
        this.GUIHelpGroup.GetRectangle();

    /// <summary>
    /// Tabs of the portrait controls pop-up drawn in OnGUI.
    /// </summary>
    public enum active_options
    {
        commands,
        camera
    }

    /// <summary>
    /// Pages of the help panel; the panel starts on main, and each other page has a Go Back button
    /// that returns to it.
    /// </summary>
    public enum helpSectionState
    {
        main,
        commands,
        options,
        feedback
    }
}
