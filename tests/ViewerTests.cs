// Viewer controls from the start: start-up, menu, toolbar, Android GUITexture buttons.
using System.Linq;
using UnityEngine;
using Xunit;

public class ViewerTests
{
	static GUITexture Texture(string name) { return TestHost.Get<GUITexture>(name); }

	[Fact]
	public void StartUpShowsTheHintAndPreparesTheSkeletonWithTheOtherSystemsHidden()
	{
		// Uses a bare Session instead of TestHost, so the screen can be checked half a second in,
		// before the 2.5-second wait TestHost makes.
		var output = new System.Collections.Generic.List<string>();
		// Settings are static, so clearing them keeps any left from an earlier test out of this
		// start.
		Scenes.Settings.Clear();
		var session = new Session(1280, 800, 1, output.Add);
		session.Run("wait 0.5");
		Assert.Contains(GUI.LastFrame, r => r.text.StartsWith("SELECTION - TAP ON OBJECT"));
		Assert.Contains(GUI.LastFrame, r => r.text == "Preparing model, please wait...");
		Assert.DoesNotContain(GUI.LastFrame, r => r.style == "ANDROID_OBJECTNAME");
		// At 2.5 seconds the preparing text is gone, Femur has its collider, and the other
		// systems' parts are hidden.
		session.Run("wait 2");
		Assert.DoesNotContain(GUI.LastFrame, r => r.text == "Preparing model, please wait...");
		Assert.NotNull(TestHost.Part("Femur").GetComponent<MeshCollider>());
		Assert.True(TestHost.Part("Femur").renderer.enabled);
		foreach (string hidden in new[] { "Masseter", "Kidney", "Stomach", "Uterus", "Trachea", "Heart" })
			Assert.False(TestHost.Part(hidden).renderer.enabled);
		// By 10.5 seconds the start-up hint is gone too.
		session.Run("wait 8");
		Assert.DoesNotContain(GUI.LastFrame, r => r.text.StartsWith("SELECTION - TAP ON OBJECT"));
		Assert.DoesNotContain(output, l => l.Contains("Exception"));
	}

	[Fact]
	public void MenuButtonsAndKeysSwitchTheScreen()
	{
		var host = new TestHost().Select("Femur");
		var menu = TestHost.Get<AndroidGUI_MenuScript>("AndroidGUI_Menu");
		// Back is off on the starting screen, state 1.
		Assert.False(Texture("AndroidGUI_BackButton").enabled);
		host.TapOn(Texture("AndroidGUI_SystemsButton"));
		// The Systems button gives state 3 and shows its pressed texture; leaving it for the quiz,
		// state 6, restores the plain texture.
		Assert.Equal(3, menu.GetCurrentAppState());
		Assert.Equal("tSystemsButtonPressed", Texture("AndroidGUI_SystemsButton").texture.name);
		Assert.True(Texture("AndroidGUI_BackButton").enabled);
		host.TapOn(Texture("AndroidGUI_QuizButton"));
		Assert.Equal(6, menu.GetCurrentAppState());
		Assert.Equal("tSystemsButton", Texture("AndroidGUI_SystemsButton").texture.name);
		// In the quiz, the reset button is not drawn ON and the part's name label is hidden; both
		// return on the other screens.
		Assert.False(host.Shows("<tResetBtn_ON>"));
		Assert.DoesNotContain(host.Screen, r => r.style == "ANDROID_OBJECTNAME");
		// Hierarchy, Data and Help give states 2, 5 and 4.
		foreach (var (button, state) in new[] { ("AndroidGUI_HierarchyButton", 2), ("AndroidGUI_DataButton", 5), ("AndroidGUI_HelpButton", 4) })
		{
			host.TapOn(Texture(button));
			Assert.Equal(state, menu.GetCurrentAppState());
		}
		Assert.True(host.Shows("<tResetBtn_ON>"));
		Assert.Contains(host.Screen, r => r.text == "Femur" && r.style == "ANDROID_OBJECTNAME");
		host.TapOn(Texture("AndroidGUI_BackButton"));
		Assert.Equal(1, menu.GetCurrentAppState());
		Assert.False(Texture("AndroidGUI_BackButton").enabled);
		// Keys reach the same states: Q gives 3, W gives 2, R gives 4, and E gives 1, as Back
		// does.
		foreach (var (key, state) in new[] { ("Q", 3), ("W", 2), ("R", 4), ("E", 1) })
		{
			host.Run("key " + key);
			Assert.Equal(state, menu.GetCurrentAppState());
		}
		host.NoExceptions();
	}

	[Fact]
	public void ToolbarRotatesInNinetyDegreeSnaps()
	{
		var host = new TestHost();
		host.TapOn("<tRotateRight_ON>").Run("wait 1");
		Assert.Equal(90, host.Camera.GetXRot(), 3);
		host.TapOn("<tRotateLeft_ON>").Run("wait 1").TapOn("<tRotateLeft_ON>").Run("wait 1");
		Assert.Equal(-90, host.Camera.GetXRot(), 3);
		// From a set rotation of 100, one left press ends at 90.
		host.Camera.SetXRot(100);
		host.TapOn("<tRotateLeft_ON>").Run("wait 1");
		Assert.Equal(90, host.Camera.GetXRot(), 3);
	}

	[Fact]
	public void ResetRestoresThePartsTheTargetAndTheView()
	{
		var host = new TestHost().Select("Femur");
		// The solid icon makes Femur translucent and the view is turned, and Tibia is hidden
		// directly, so Reset has three things to restore.
		host.TapOn("<tObjectSolid>").TapOn("<tRotateRight_ON>").Run("wait 1");
		Assert.True(TestHost.Part("Femur").renderer.material.color.a < 1);
		TestHost.Part("Tibia").renderer.enabled = false;
		host.TapOn("<tResetBtn_ON>").Run("wait 2");
		Assert.Equal("Center", host.Camera.currentTarget.name);
		Assert.Equal(0, host.Camera.GetXRot(), 3);
		Assert.Equal(0, host.Camera.GetYRot(), 3);
		// The distance only needs to be within 0.05 of defaultDistance after two seconds.
		Assert.InRange(host.Camera.distance, host.Camera.defaultDistance - 0.05f, host.Camera.defaultDistance + 0.05f);
		Assert.True(TestHost.Part("Tibia").renderer.enabled);
		Color femur = TestHost.Part("Femur").renderer.material.color;
		Assert.Equal(1, femur.a);
		// The restored colour equals the skeleton material's colour, alpha included.
		Assert.Equal(TestHost.Get<Materials>("Materials").SkeletonMaterial.color, femur);
		host.NoExceptions();
	}

	[Fact]
	public void AfterResetATapOnAPartSelectsIt()
	{
		var host = new TestHost().TapOn("<tResetBtn_ON>").Run("wait 2").Select("Femur");
		Assert.Equal("Femur", host.Camera.currentTarget.name);
		// The Center part stays unrendered after Reset.
		Assert.False(TestHost.Part("Center").renderer.enabled);
	}

	[Fact]
	public void ExitDialogQuitsRatesOrCancels()
	{
		var host = new TestHost().TapOn("<tExitBtn_ON>");
		// Without the ads setting, the dialog offers RATE APP but not BUY ADS FREE VERSION.
		Assert.True(host.Shows("RATE APP"));
		Assert.False(host.Shows("BUY ADS FREE VERSION"));
		host.TapOn("CANCEL");
		Assert.False(host.Shows("EXIT"));
		host.TapOn("<tExitBtn_ON>").TapOn("RATE APP");
		// RATE APP opens the store page and closes the dialog.
		Assert.Matches(TestHost.StoreProPage, host.Opened());
		Assert.False(host.Shows("RATE APP"));
		host.TapOn("<tExitBtn_ON>").TapOn("EXIT");
		Assert.True(host.Session.Quit);

		// With adsEdition set, the buy button opens the same store page and quits.
		host = new TestHost(1280, 800, "sceneControl2.sceneControl.adsEdition=true");
		host.TapOn("<tExitBtn_ON>").TapOn("BUY ADS FREE VERSION");
		Assert.Matches(TestHost.StoreProPage, host.Opened());
		Assert.True(host.Session.Quit);
	}

	[Fact]
	public void RegionButtonsChangeTheRadiusCullAndResizeTheBar()
	{
		var host = new TestHost().Select("Femur");
		float bar = host.Control("<tRegionBar_ON>").rect.width;
		for (int i = 0; i < 5; i++) host.TapOn("<tDecreaseRegionButton_ON>");
		// Five decreases leave Systems[0].radius at 0.4, shrink the bar and cull Frontal bone,
		// while Patella stays shown.
		Assert.Equal(0.4f, TestHost.Get<TrackingControl>("TrackingControl").Systems[0].radius, 3);
		Assert.True(host.Control("<tRegionBar_ON>").rect.width < bar);
		Assert.False(TestHost.Part("Frontal bone").renderer.enabled);
		Assert.True(TestHost.Part("Patella").renderer.enabled);
		// Six increases end at 1.4, with the bar back at its starting width.
		for (int i = 0; i < 6; i++) host.TapOn("<tIncreaseRegionButton_ON>");
		Assert.Equal(1.4f, TestHost.Get<TrackingControl>("TrackingControl").Systems[0].radius, 3);
		Assert.Equal(bar, host.Control("<tRegionBar_ON>").rect.width);
		Assert.True(TestHost.Part("Frontal bone").renderer.enabled);
		host.NoExceptions();
	}

	[Fact]
	public void ObjectModeIsolatesThePartAndTheNextPressBringsEverythingBack()
	{
		var host = new TestHost().Select("Femur");
		float distance = host.Camera.distance;
		host.TapOn("<tViewNormal>").Run("wait 1");
		Assert.True(TestHost.Part("Femur").renderer.enabled);
		Assert.False(TestHost.Part("Tibia").renderer.enabled);
		// Isolating moves the camera closer, and the button then shows the other mode's texture.
		Assert.True(host.Camera.distance < distance);
		Assert.Equal("tViewNormal", Texture("AndroidGUI_IsolateRegionButton").texture.name);
		host.TapOn("<tViewIsolated>").Run("wait 1");
		Assert.True(TestHost.Part("Tibia").renderer.enabled);
		// The second press restores Tibia and the earlier distance.
		Assert.Equal(distance, host.Camera.distance, 3);
		Assert.Equal("tViewIsolated", Texture("AndroidGUI_IsolateRegionButton").texture.name);
		host.NoExceptions();
	}

	[Fact]
	public void ObjectStateCyclesSolidTransparentHiddenWithItsIcon()
	{
		var host = new TestHost().Select("Femur");
		Renderer femur = TestHost.Part("Femur").renderer;
		// Each press moves one step, from solid to transparent to hidden and back, and the
		// button's texture names the state now in effect.
		host.TapOn("<tObjectSolid>").Run("wait 1");
		Assert.True(femur.material.color.a < 1);
		Assert.True(host.Shows("<tObjectTransparent>"));
		Assert.Equal("tObjectTransparent", Texture("AndroidGUI_CycleObjectStateButton").texture.name);
		host.TapOn("<tObjectTransparent>").Run("wait 1");
		Assert.False(femur.enabled);
		Assert.Equal("tObjectHidden", Texture("AndroidGUI_CycleObjectStateButton").texture.name);
		host.TapOn("<tObjectHidden>").Run("wait 1");
		Assert.True(femur.enabled);
		Assert.Equal(1, femur.material.color.a);
		Assert.True(host.Shows("<tObjectSolid>"));
		host.NoExceptions();
	}

	[Fact]
	public void PanButtonsMoveTheViewWithinTheirLimits()
	{
		var host = new TestHost().Select("Femur");
		float start = UnityEngine.Camera.main.transform.position.y;
		host.Run("drag 39 268 39 262 30");
		float up = UnityEngine.Camera.main.transform.position.y;
		// 30 steps on the up button raise the camera by about 1, so about 1/30 per step; the
		// limits below allow one step past 2.15 or −1.9.
		Assert.Equal(start + 1, up, 1);
		Assert.False(host.Camera.inPan);
		Assert.True(TestHost.Part("Frontal bone").renderer.enabled);
		host.Run("drag 39 268 39 262 120");
		Assert.InRange(UnityEngine.Camera.main.transform.position.y, 2.15f, 2.15f + 1 / 30f);
		host.Run("drag 112 268 112 274 240");
		Assert.InRange(UnityEngine.Camera.main.transform.position.y, -1.9f - 1 / 30f, -1.9f);
		// A finger lifted off the button still ends the pan.
		host.Run("drag 39 268 300 400 10");
		Assert.False(host.Camera.inPan);
		host.Run("drag 112 268 300 400 10");
		Assert.False(host.Camera.inPan);
		host.NoExceptions();
	}

	[Fact]
	public void IsolateGroupShowsTheNextLevelOfTheGroupChainAlone()
	{
		var host = new TestHost().Select("Femur");
		// The button's corner that no other control covers.
		host.Run("tap 2 250");
		Assert.True(TestHost.Part("Tibia").renderer.enabled);
		Assert.False(TestHost.Part("Frontal bone").renderer.enabled);
		host.Run("tap 2 250");
		Assert.True(TestHost.Part("Patella").renderer.enabled);
		Assert.False(TestHost.Part("Tibia").renderer.enabled);
		host.Run("tap 2 250");
		Assert.True(TestHost.Part("Femur").renderer.enabled);
		Assert.False(TestHost.Part("Patella").renderer.enabled);
		host.NoExceptions();

		// A part right under its system's group has a chain of one: each press shows it alone.
		host = new TestHost();
		TestHost.Part("Sternum").parent = TestHost.Part("Skeletal System");
		host.Select("Sternum").Run("tap 2 250", "tap 2 250");
		Assert.True(TestHost.Part("Sternum").renderer.enabled);
		Assert.False(TestHost.Part("Femur").renderer.enabled);
		host.NoExceptions();
	}

	[Fact]
	public void AndroidRotateRightAndQuitButtons()
	{
		var host = new TestHost();
		// These are fixed GUI points on the Android buttons: 83 120 rotates right by 90 and 83 60
		// quits.
		host.Run("tap 83 120", "wait 1");
		Assert.Equal(90, host.Camera.GetXRot(), 3);
		Assert.False(host.Session.Quit);
		host.Run("tap 83 60");
		Assert.True(host.Session.Quit);
	}
}
