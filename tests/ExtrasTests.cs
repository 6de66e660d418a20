// Splash, banner, page protection, version label and the small scripts, from the start.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ExtrasTests
{
	[Fact]
	public void TheSplashShowsTheImageForTheDeviceAndItsProgressThenLoadsTheMainScene()
	{
		var output = new List<string>();
		Scenes.Settings.Clear();
		var session = new Session(1280, 800, 1, output.Add);
		session.Frames(1);
		Assert.Equal("Splash", Application.loadedLevelName);
		Assert.Contains(GUI.LastFrame, r => r.text == "<splash_image_phone>" && r.rect.width == 304);
		Assert.Equal(new string('I', 100), GameObject.Find("Progress Text").GetComponent<TextMesh>().text);
		session.Frames(1);
		Assert.Equal("Skeletal System", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("sceneControl2"));
		// The session writes its log through output.Add, so this catches any exception it reported
		// during both frames.
		Assert.DoesNotContain(output, l => l.Contains("Exception"));
	}

	[Fact]
	public void BannerButtonsOpenTheirLinksAndTheAdRowQuits()
	{
		var host = new TestHost();
		Assert.Equal(2, host.Screen.Count(r => r.style == "AD_TABLET_DESKTOP" || r.style == "AD_TABLET_ANDROID"));
		host.TapOn(host.Screen.First(r => r.style == "AD_TABLET_ANDROID"));
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.viewer", host.Output);
		Assert.False(host.Session.Quit);

		host = new TestHost(800, 480);
		GUIRecord desktop = host.Screen.First(r => r.style == "AD_TABLET_DESKTOP");
		Assert.Equal(new Rect(380, 360, 210, 120), desktop.rect);
		host.TapOn(desktop);
		Assert.Contains("OpenURL http://www.viewer-shop.example/buy.html", host.Output);

		// Turned to portrait after the start, the tablet shows the full-height ad row.
		host = new TestHost();
		host.Scene.inPortrait = true;
		UnityEngine.Screen.width = 800;
		UnityEngine.Screen.height = 1280;
		host.Run("frames 1");
		Assert.Equal(new Rect(80, 1160, 320, 120), host.Screen.First(r => r.style == "AD_TABLET_DESKTOP").rect);

		// The setting string starts the scene in portrait, so this phone shows its portrait ad row
		// from the first frame.
		host = new TestHost(480, 800, "sceneControl2.sceneControl.inPortrait=true");
		host.TapOn(host.Screen.First(r => r.style == "AD_PHONE_ANDROID"));
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.viewerpro", host.Output);
		Assert.True(host.Session.Quit);
	}

	[Fact]
	public void PageProtectionRedirectsOnlyAWebPlayerOnAWrongPage()
	{
		// With the default Android platform the protection never opens a page.
		var host = new TestHost();
		Assert.False(host.Logged("OpenURL"));

		var output = new List<string>();
		Scenes.Settings.Clear();
		Application.platform = RuntimePlatform.WindowsWebPlayer;
		Application.srcValue = "viewer.unity3d?v=2";
		Application.absoluteURL = "http://copies.example/Viewer.html?v=2";
		// Platform and page addresses are static, so the finally block puts them back for the
		// tests that follow.
		try
		{
			new Session(1280, 800, 1, output.Add).Run("wait 0.5");
			Assert.Contains("OpenURL http://www.anatomy-vendor.example", output);
		}
		finally
		{
			Application.platform = RuntimePlatform.Android;
			Application.srcValue = Application.absoluteURL = "";
		}
	}

	[Fact]
	public void TheVersionLabelShowsItsVersionString()
	{
		var host = new TestHost();
		Assert.Contains(host.Screen, r => r.kind == "Label" && r.text == "v1.0 (Android)" && r.rect.x == 120);
	}

	[Fact]
	public void SmallScriptsRunWhenAdded()
	{
		var host = new TestHost().Run("add Tester test", "tap 5 5");
		Assert.True(host.Shows("Label"));
		host.Run("tap 5 5");
		Assert.DoesNotContain(host.Screen, r => r.text == "Label");

		host.Run("add Euler problem1", "frames 1");
		Assert.True(host.Logged("Suma je: 233168"));

		host.Run("add Femur bq");
		// Read before the drag: the first get makes this renderer's own material copy and later
		// gets return that same copy, so the alpha the script sets shows on this reference.
		Material femur = TestHost.Part("Femur").renderer.material;
		host.Run("drag 5 700 5 700 20", "wait 1");
		Assert.Equal(0.1f, femur.color.a, 3);

		host.Run("add Loader LoadMenuObjects", "frames 1");
		Assert.Contains(host.Screen, r => r.kind == "Label" && r.text == "0" && r.rect.y == 5);

		host.Run("add Liner Liner", "add MainCamera LineRender", "frames 5");
		host.NoExceptions();
	}

	[Fact]
	public void TheImageScriptDownloadsAScreenSizedImageFromTheServerStandInAndDrawsIt()
	{
		TestHost.WithVendorServer(file =>
		{
			var host = new TestHost().Run("add Picture GUIImageControlScript", "frames 2");
			Assert.Equal(1280, TestHost.Get<GUIImageControlScript>("Picture").image.width);
			// The square image keeps its own aspect, centred on the screen.
			Assert.Contains(host.Screen, r => r.kind == "Texture" && r.rect.Equals(new Rect(240, 0, 800, 800)));
		});
	}
}
