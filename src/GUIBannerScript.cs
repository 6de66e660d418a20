/*
 * Draws promotional buttons along the bottom of the screen. A two-button banner is shown in
 * landscape and a two-button ad strip in portrait, sized for tablet or phone. Awake finds the
 * shared style and scene-control components and starts the timer. Start reads the orientation and
 * device class to fill the size fields and choose which of the two flags is raised. Update
 * rechecks the orientation once per rotateTime period, and OnGUI draws whichever strip is flagged,
 * each button opening an external link except in most iPad lite cases.
 */
using UnityEngine;

using System;using System.Linq;using System.Text;using System.Collections;using System.Collections.Generic;public class Android_GUIBannerScript : MonoBehaviour
{

	/*
	 
		readme:
		
		Manages the Banner that appears on different pages
		
	*/

	// declarations
	private int ad_width;
	private int ad_height;
	private int ad_exit_width;
	private int ad_exit_height;
	
	private int banner_width;
	private int banner_height;
	
	private int button_desktop_width;
	private int button_desktop_height;
	
	private int button_android_width;
	private int button_android_height;
	
	private int button_exit_width;
	private int button_exit_height;
	
	private Rect banner_rect_group;
	
	private GUIStyles iStyle;
	private sceneControl iSceneControl;
	
	public float startTime;
	public float elapsedTime;
	public float rotateTime;
	
	public bool banner_active;
	public bool ad_active;
	
	// build context
	public bool Tablet;
	
	public virtual void  Awake ()
	{
		// Both objects must exist when Awake runs; if either is missing, GetComponent is called on
		// null and throws.
		iStyle=GameObject.Find("GUIStyles").GetComponent<GUIStyles>();
		iSceneControl=GameObject.FindWithTag("sceneControl").GetComponent<sceneControl>();
		
		startTime=Time.time;
	}
	
	// Use this for initialization
	public virtual void  Start ()
	{
		Debug.Log("Tablet: "+isTablet());
		if(isTablet()==true)
		{
			if(iSceneControl.inPortrait==true)
			{
				ad_width=Screen.width-20;
				ad_height=120;
				banner_width=Screen.width-20;
				// Height scales with screen width: a 1280-pixel-wide screen gives 1280 / 6.4102564
				// ≈ 199.7, truncated to 199.
				banner_height=(int)(Screen.width/6.4102564f);
				button_desktop_width=204;
				button_desktop_height=150;
				button_android_width=204;
				button_android_height=150;
				button_exit_width=60;
				button_exit_height=60;
			}
			else
			{
				// The landscape branches leave the ad sizes as they were, since the ad strip is
				// drawn only in portrait.
				banner_width=424;
				banner_height=120;
				button_desktop_width=212;
				button_desktop_height=120;
				button_android_width=212;
				button_android_height=120;
			}
			Tablet=true;
		}
		else
		{
			if(iSceneControl.inPortrait==true)
			{
				ad_width=270;
				ad_height=100;
				ad_exit_width=50;
				ad_exit_height=50;
				banner_width=320;
				banner_height=140;
				button_desktop_width=140;
				button_desktop_height=140;
				button_android_width=140;
				button_android_height=140;
				button_exit_width=40;
				button_exit_height=40;
			}
			else
			{
				banner_width=420;
				banner_height=120;
				button_desktop_width=210;
				button_desktop_height=120;
				button_android_width=210;
				button_android_height=120;
			}
			Tablet=false;
		}
		
		// Portrait raises ad_active and landscape raises banner_active, so exactly one of the two
		// strips is drawn.
		if(iSceneControl.inPortrait==true)
		{
			ad_active=true;
			banner_active=false;
		}
		else
		{
			banner_active=true;	
			ad_active=false;
		}
	}
	
	public virtual void  Update ()
	{	
		// Adding rotateTime to startTime, instead of resetting it to Time.time, keeps the periods
		// on a fixed grid; with rotateTime at 0 the check passes on nearly every frame.
		elapsedTime=Time.time - startTime;
		
		if(elapsedTime>rotateTime)
		{
			elapsedTime=0;
			startTime+=rotateTime;
			
			// Each period reapplies the orientation choice, so a rotation of the device takes
			// effect at the next period boundary; Start sets the sizes for the new orientation.
			if(iSceneControl.inPortrait!=ad_active)
				Start();
			if(iSceneControl.inPortrait==true)
			{
				ad_active=true;
				banner_active=false;
			}
			else
			{
				banner_active=true;	
				ad_active=false;
			}
		}
	}
	
	public virtual void  OnGUI ()
	{
		if(banner_active==true)
		{
			
			if(Tablet==true)
			{
				// The tablet banner is centered and sits on the bottom edge: with width 424 on a
				// 1280x800 screen the group starts at (428, 680).
				GUI.BeginGroup(new Rect((Screen.width/2-(banner_width/2)),(Screen.height-banner_height),banner_width,banner_height));
				
					// With the iPad lite flag set, the button is drawn but a press does nothing;
					// the inAmazon and default cases both open the same shop page.
					if(GUI.Button(new Rect(0, 0, button_desktop_width, button_desktop_height),string.Empty,iStyle.AD_TABLET_DESKTOP))
					{
						if(iSceneControl.inAmazon==true)
							Application.OpenURL("http://www.viewer-shop.example/buy.html");
						else if(iSceneControl.inIPadLite==true)
							{}
						else
							Application.OpenURL("http://www.viewer-shop.example/buy.html");
					}
					
					// The second button starts at x 212, right after the first button's 212-pixel
					// landscape width, so the two fill the 424-pixel group.
					if(GUI.Button(new Rect(212, 0, button_android_width, button_android_height),string.Empty,iStyle.AD_TABLET_ANDROID))
					{	
						if(iSceneControl.inAmazon==true)
							Application.OpenURL("http://www.amazon.com/dp/B000000000");
						else if(iSceneControl.inIPadLite==true)	
							{}
						else
							Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.viewer");
					}
					
				GUI.EndGroup();
			}
			else
			{
				// The phone banner is pinned to the bottom-right corner instead of being centered.
				GUI.BeginGroup(new Rect((Screen.width-banner_width),(Screen.height-banner_height),banner_width,banner_height));
				
					if(GUI.Button(new Rect(0, 0, button_desktop_width, button_desktop_height),string.Empty,iStyle.AD_TABLET_DESKTOP))
					{
						if(iSceneControl.inAmazon==true)
							Application.OpenURL("http://www.viewer-shop.example/buy.html");
						else if(iSceneControl.inIPadLite==true)	
							{}
						else
							Application.OpenURL("http://www.viewer-shop.example/buy.html");
					}
					
					if(GUI.Button(new Rect(210, 0, button_android_width, button_android_height),string.Empty,iStyle.AD_TABLET_ANDROID))
					{	
						if(iSceneControl.inAmazon==true)
							Application.OpenURL("http://www.amazon.com/dp/B000000000");
						else if(iSceneControl.inIPadLite==true)	
							{}
						else
							Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.viewer");
					}
				
				GUI.EndGroup();
			}
		}
		
		if(ad_active==true)
		{
			
			// if tablet
			if(Tablet==true)
			{
				// The ad strip is a fixed 640 pixels wide, centered and split into two 320-pixel
				// buttons; ad_height sets only its height.
				GUI.BeginGroup(new Rect((Screen.width/2) - (640/2),
                                       (Screen.height-ad_height),
                                        640,
                                        ad_height));
				
					if(GUI.Button(new Rect(0, 0, 320, ad_height),string.Empty,iStyle.AD_TABLET_DESKTOP))
					{
						if(iSceneControl.inAmazon==true)
							Application.OpenURL("http://www.viewer-shop.example/buy.html");
						else if(iSceneControl.inIPadLite==true)	
							{}
						else
							Application.OpenURL("http://www.viewer-shop.example/buy.html");
						
						new WaitForSeconds(2);;
						// Every ad-strip button calls Application.Quit after opening its link,
						// which ends the app in a player build.
						Application.Quit();
					}
					
					if(GUI.Button(new Rect(320, 0, 320, ad_height),string.Empty,iStyle.AD_TABLET_ANDROID))
					{	
						if(iSceneControl.inAmazon==true)
							Application.OpenURL("http://www.amazon.com/dp/B000000000");
						else if(iSceneControl.inIPadLite==true)	
							{}
						else
							Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.viewer");
						
						new WaitForSeconds(2);;
						Application.Quit();
					}
				
				GUI.EndGroup();
			}
			else
			{
				GUI.BeginGroup(new Rect((Screen.width/2) - (480/2),
                                   (Screen.height-ad_height),
                                    480,
                                    ad_height));
			
					// Unlike the other desktop-styled buttons, this one opens the store links
					// instead of the shop page.
					if(GUI.Button(new Rect(0, 0, 240, ad_height),string.Empty,iStyle.AD_PHONE_DESKTOP))
					{
						if(iSceneControl.inAmazon==true)
							Application.OpenURL("http://www.amazon.com/dp/B000000000");
						else if(iSceneControl.inIPadLite==true)	
							{}
						else
						{
							if(iSceneControl.inAmazon==true)
								Application.OpenURL("http://www.amazon.com/dp/B000000000");
							else if(iSceneControl.inIPadLite==true)	
								{}
							else
							Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.viewer");
						}
						
						new WaitForSeconds(2);;
						Application.Quit();
					}
					
					// This button has no iPad lite case, and its default link is a different store
					// listing from the other Android buttons.
					if(GUI.Button(new Rect(240, 0, 240, ad_height),string.Empty,iStyle.AD_PHONE_ANDROID))
					{	
						if(iSceneControl.inAmazon==true)
							Application.OpenURL("http://www.amazon.com/dp/B000000000");
						else
							Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.viewerpro");
						
						new WaitForSeconds(2);;
						Application.Quit();
					}
					
				GUI.EndGroup();
			}
		}
	}
	
	/// <summary>
	/// The thresholds differ by orientation. A landscape 1024x600 screen counts as a tablet, while
	/// a portrait 480x800 screen does not, since portrait needs a side of 1000 or more.
	/// </summary>
	public virtual bool isTablet(){
		if(iSceneControl.inPortrait==false)
		{
			return Screen.width >= 1000 || Screen.height >= 600;
		}
		else
		{
			return Screen.width >= 1000 || Screen.height >= 1000;
		}
	}
}
