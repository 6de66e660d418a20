// Tests of the rules the jobs rest on, through the scripts' own code in the start's main scene.
using UnityEngine;
using Xunit;

/// <summary>
/// Calls the scripts' methods directly on a host's scene instead of through taps, so each result
/// comes from a single call.
/// </summary>
public class RuleTests
{
	[Fact]
	public void FindClosestAngleSnapsToNinety()
	{
		var rotate = CCameraRotate.GetInstance();
		// 130 is 40 from 90 and 50 from 180, so it snaps to 90, while 140 is nearer 180.
		Assert.Equal(90, rotate.FindClosestAngle(130));
		Assert.Equal(180, rotate.FindClosestAngle(140));
		Assert.Equal(-90, rotate.FindClosestAngle(-100));
	}

	[Fact]
	public void ObjectStateCyclesBackHiddenTransparentSolidAndSkipsGroups()
	{
		var host = new TestHost();
		Transform femur = TestHost.Part("Femur");
		sceneControl scene = host.Scene;
		Assert.Equal(objectState.hidden, scene.GetObjectState(femur, false));
		Color c = femur.renderer.material.color;
		c.a = 0.5f;
		femur.renderer.material.color = c;
		Assert.Equal(objectState.solid, scene.GetObjectState(femur, false));
		femur.renderer.enabled = false;
		// With the renderer off, the result is transparent, and the call itself turns the renderer
		// back on and puts the part on layer 0.
		Assert.Equal(objectState.transparent, scene.GetObjectState(femur, false));
		Assert.True(femur.renderer.enabled);
		Assert.Equal(0, femur.gameObject.layer);
		Assert.Equal(default(objectState), scene.GetObjectState(TestHost.Part("Thigh"), true));
	}

	[Fact]
	public void HidingTheTargetMovesTheCameraToTheNearestVisiblePart()
	{
		var host = new TestHost().Select("Frontal bone");
		host.Scene.Hide();
		Assert.False(TestHost.Part("Frontal bone").renderer.enabled);
		Assert.Equal("Sphenoid bone", host.Camera.currentTarget.name);
	}

	[Fact]
	public void TransitionDistanceFollowsTheCutDistanceBands()
	{
		var host = new TestHost();
		MainCamera cam = host.Camera;
		cam.currentTarget = TestHost.Part("Femur");
		sceneControl scene = host.Scene;
		float Distance(float cut) { cam.cutDistance = cut; return scene.CalculateTransitionDistance(null); }
		// Here calculated is 0.63, and the subtracted term shrinks across the bands: 1.4 at cut 0,
		// about 0.327 at 0.3, 0.083 at 0.5, and −0.013 at 1.4, which adds to the distance.
		float calculated = 0.42f * 1.5f, diff = cam.defaultDistance / 10;
		Assert.Equal(calculated + diff - 1.4f, Distance(0), 3);
		Assert.Equal(calculated + diff - (1 - 0.3f) / 3 * 1.4f, Distance(0.3f), 3);
		Assert.Equal(calculated + diff - (1 - 0.5f) / 3 * 0.5f, Distance(0.5f), 3);
		Assert.Equal(calculated + diff - (1 - 1.4f) / 3 * 0.1f, Distance(1.4f), 3);
	}
}
