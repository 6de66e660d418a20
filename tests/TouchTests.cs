// Touch on the 3D view, from the start: tap to select, drag to orbit, pinch, two-finger pan, zoom buttons.
using UnityEngine;
using Xunit;

public class TouchTests
{
	[Fact]
	public void TapOnAPartSelectsItMovesTheCameraAndBlinks()
	{
		var host = new TestHost();
		host.Select("Femur");
		Assert.Equal("Femur", host.Camera.currentTarget.name);
		Assert.Contains(host.Screen, r => r.text == "Femur" && r.style == "ANDROID_OBJECTNAME");
		Assert.True(host.Camera.distance < 1.5f);
		Assert.Equal(TestHost.Part("Femur").position, host.Camera.targetPosition);
		Color before = TestHost.Part("Femur").renderer.material.color;
		host.Run("frames 5");
		// Five frames later the colour differs, which shows the selected part blinking.
		Assert.NotEqual(before, TestHost.Part("Femur").renderer.material.color);
		host.NoExceptions();
	}

	[Fact]
	public void TapOnAButtonDoesNotSelectThePartBehindIt()
	{
		var host = new TestHost();
		// Put the patella right behind the toolbar's rotate-left button.
		Rect button = host.Control("<tRotateLeft_ON>").rect;
		// The button's centre is turned from GUI coordinates, counted from the top, into screen
		// coordinates counted from the bottom, and placed 3 units in front of the camera.
		Vector3 behind = UnityEngine.Camera.main.ScreenToWorldPoint(new Vector3(button.x + button.width / 2, UnityEngine.Screen.height - button.y - button.height / 2, 3));
		TestHost.Part("Patella").position = behind;
		host.Run("tap " + TestHost.At(behind), "wait 1");
		Assert.Equal("Center", host.Camera.currentTarget.name);
		// The button took the tap: the target stays Center and the camera has turned.
		Assert.NotEqual(0, host.Camera.GetXRot());
	}

	[Fact]
	public void DragOrbitsTheCameraAndHidesTheSidePanelWhileItTurns()
	{
		var host = new TestHost();
		// This tap brings up a panel showing the no-selection text.
		host.Run("tap 140 770");
		Assert.True(host.Shows("Select an object first..."));
		Session s = host.Session;
		s.Frame(new Touch { position = new Vector2(640, 300), phase = TouchPhase.Began });
		s.Frame(new Touch { position = new Vector2(700, 320), deltaPosition = new Vector2(60, 20), phase = TouchPhase.Moved });
		Assert.True(host.Camera.cameraRotationStarted);
		Assert.False(host.Shows("Select an object first..."));
		s.Frame(new Touch { position = new Vector2(700, 320), phase = TouchPhase.Ended });
		s.Frames(2);
		Assert.False(host.Camera.cameraRotationStarted);
		Assert.True(host.Shows("Select an object first..."));
		// The 60 by 20 pixel move turned the camera by 18 and −6 degrees, here 0.3 per pixel with
		// the y sign reversed.
		Assert.Equal(18, host.Camera.GetXRot(), 3);
		Assert.Equal(-6, host.Camera.GetYRot(), 3);
		Assert.False(host.Camera.isLeveled);
	}

	[Fact]
	public void PinchChangesTheDistanceWithinLimits()
	{
		var host = new TestHost();
		host.Run("pinch 640 400 300 200 10");
		// The first pinch lands at exactly 4; the second is clamped at minDistance.
		Assert.Equal(4, host.Camera.distance, 3);
		host.Run("pinch 640 400 100 900 10");
		Assert.Equal(host.Camera.minDistance, host.Camera.distance);
	}

	[Fact]
	public void TwoFingerDragPansAndTheNextRegionPressReturnsToTheTarget()
	{
		var host = new TestHost();
		host.Select("Femur");
		Vector3 atTarget = UnityEngine.Camera.main.transform.position;
		host.Run("drag2 640 400 740 400 10");
		Assert.True(host.Camera.enteredPan);
		Assert.False(host.Camera.inPan);
		Assert.NotEqual(atTarget, UnityEngine.Camera.main.transform.position);
		float radius = host.Camera.cutDistance;
		// The first region press after a pan only returns the camera to the target, and
		// cutDistance stays as it was.
		host.TapOn("<tDecreaseRegionButton_ON>").Run("wait 1");
		Assert.False(host.Camera.enteredPan);
		Assert.Equal(radius, host.Camera.cutDistance);
		Assert.Equal(atTarget, UnityEngine.Camera.main.transform.position);
	}

	[Fact]
	public void HoldingTheZoomButtonsZoomsInAndOut()
	{
		var host = new TestHost();
		string point = TestHost.Middle(TestHost.Get<GUITexture>("AndroidGUI_ZoomInButton"));
		// A drag that starts and ends on the button holds it for 30 steps; 60 steps on zoom-out
		// take the distance past its start.
		host.Run("drag " + point + " " + point + " 30");
		Assert.True(host.Camera.distance < 3 - 1);
		point = TestHost.Middle(TestHost.Get<GUITexture>("AndroidGUI_ZoomOutButton"));
		host.Run("drag " + point + " " + point + " 60");
		Assert.True(host.Camera.distance > 3);
		Assert.Equal(0, host.Camera.GetXRot());
	}
}
