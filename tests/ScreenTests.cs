// The Hierarchy, Data and Systems screens from the start, in landscape and in portrait.
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests
{
	/// <summary>
	/// Each theory runs once in landscape at 1280×800 and once in portrait at 480×800.
	/// </summary>
	public static readonly TheoryData<int, int, bool> Orientations = new TheoryData<int, int, bool> { { 1280, 800, false }, { 480, 800, true } };

	/// <summary>
	/// Adds the portrait flag to any other settings before starting the host.
	/// </summary>
	static TestHost Start(int width, int height, bool portrait, params string[] settings)
	{
		return new TestHost(width, height, settings.Append("sceneControl2.sceneControl.inPortrait=" + portrait).ToArray());
	}

	/// <summary>
	/// Takes the last button drawn with exactly this text, so a repeated label resolves to the one
	/// drawn latest.
	/// </summary>
	static GUIRecord Row(TestHost host, string text) { return host.Screen.Last(r => r.kind == "Button" && r.text == text); }

	[Theory, MemberData(nameof(Orientations))]
	public void HierarchyShowsThePathBrowsesGroupsCyclesGroupStateAndPicksParts(int width, int height, bool portrait)
	{
		var host = Start(width, height, portrait).Select("Femur").Run("key W");
		string[] rows = host.Screen.Where(r => r.kind == "Button" && r.style.StartsWith("ANDROID_")).Select(r => r.text).ToArray();
		// Empty rows are dropped; the last five rows are the path from the system down to the
		// selected Femur, followed by Patella.
		Assert.Equal(new[] { "Skeletal System", "Lower limb", "Thigh", "Femur", "Patella" }, rows.Where(r => r != "").TakeLast(5));
		Assert.Equal("ANDROID_HIERARCHY_LABEL_SELECTION_THIN", Row(host, "Femur").style);
		// The group's square button, at the right end of its row.
		GUIRecord thigh = Row(host, "Thigh");
		// The square is the <tSolidState> record within 5 pixels of the Thigh row's y.
		GUIRecord square = host.Screen.First(r => r.text == "<tSolidState>" && r.rect.y > thigh.rect.y - 5 && r.rect.y < thigh.rect.y + 5);
		host.TapOn(square);
		// Tapping the group's square makes Patella, a part inside it, translucent, and the icon
		// changes to the transparent one.
		Assert.True(TestHost.Part("Patella").renderer.material.color.a < 1);
		Assert.Contains(host.Screen, r => r.text == "<tTransparentState>");
		host.TapOn(Row(host, "Lower limb"));
		Assert.Contains(host.Screen, r => r.text == "Leg");
		host.TapOn(Row(host, "Leg"));
		host.TapOn(Row(host, "Tibia")).Run("wait 1");
		Assert.Equal("Tibia", host.Camera.currentTarget.name);
		Assert.Equal(TestHost.Part("Tibia").position, host.Camera.targetPosition);
		host.NoExceptions();
	}

	[Fact]
	public void PickingAMuscleInTheHierarchyFadesTheMusclesAroundItUntilTheNextPick()
	{
		var host = new TestHost().Run("key Q");
		// Turns on the first unchecked system and waits for it to load, so its muscles are visible
		// and can be picked.
		host.TapOn(host.Screen.Where(r => r.style == "UNCHECKED").First()).Run("wait 3");
		// The fixed tap relies on the search field sitting at that point in the default 1280×800
		// layout; typing then filters the rows.
		host.Run("key W", "tap 1000 27", "type biceps");
		host.TapOn(Row(host, "Biceps femoris")).Run("wait 1");
		Assert.Equal("Biceps femoris", host.Camera.currentTarget.name);
		Assert.True(TestHost.Part("Quadriceps femoris").renderer.material.color.a < 1);
		host.Run("tap 1000 27", "type gastro");
		host.TapOn(Row(host, "Gastrocnemius")).Run("wait 1");
		// Picking another part brings the earlier faded muscle back to full opacity.
		Assert.Equal(1, TestHost.Part("Quadriceps femoris").renderer.material.color.a);
		host.NoExceptions();
	}

	[Theory, MemberData(nameof(Orientations))]
	public void SearchListsMatchesFromThreeLettersAndATapSelectsAndClears(int width, int height, bool portrait)
	{
		var host = Start(width, height, portrait).Select("Femur").Run("key W");
		GUIRecord field = host.Screen.First(r => r.kind == "TextField");
		host.TapOn(field).Run("type pa", "frames 1");
		// Two letters are not enough: the path view disappears and no match is listed.
		Assert.DoesNotContain(host.Screen, r => r.text == "Patella" || r.text == "Parietal bone");
		// Deleting the text brings the path view back.
		host.Run("type \b\b", "frames 1");
		Assert.Contains(host.Screen, r => r.text == "Patella");
		host.Run("type pat");
		Assert.Contains(host.Screen, r => r.text == "Patella");
		Assert.DoesNotContain(host.Screen, r => r.text == "Parietal bone");
		host.TapOn(Row(host, "Patella")).Run("wait 1");
		Assert.Equal("Patella", host.Camera.currentTarget.name);
		// A pick clears the field but leaves it focused, since the next typing needs no tap.
		Assert.Equal("", host.Screen.First(r => r.kind == "TextField").text);
		// A part of a system the Systems screen has not shown yet is framed like any other pick.
		host.Run("type biceps");
		host.TapOn(Row(host, "Biceps femoris")).Run("wait 2");
		Assert.Equal(TestHost.Part("Biceps femoris").position, host.Camera.targetPosition);
		host.NoExceptions();
	}

	[Fact]
	public void WithoutACameraTargetTheHierarchyPutsTheCenterBack()
	{
		var host = new TestHost().Select("Femur").Run("key W");
		// With no target, the hierarchy falls back to Center within two frames, and no output line
		// names its script.
		host.Camera.currentTarget = null;
		host.Run("frames 2");
		Assert.Equal("Center", host.Camera.currentTarget.name);
		Assert.DoesNotContain(host.Output, l => l.Contains("AndroidGUI_HierarchyScript"));
	}

	[Fact]
	public void ADragScrollsTheHierarchyList()
	{
		var host = Start(480, 800, true).Select("Frontal bone").Run("key W");
		float y = Row(host, "Mandible").rect.y;
		host.Run("drag 240 700 240 710 5");
		// A 10-pixel drag in y over 5 steps shifts the row's y by exactly 40, and the camera does
		// not orbit.
		Assert.Equal(y - 40, Row(host, "Mandible").rect.y);
		Assert.Equal(0, host.Camera.GetXRot());
	}

	[Fact]
	public void InPortraitATapOnAnOpenPanelPicksNothingBehindIt()
	{
		// In portrait, the open hierarchy covers Tibia's screen point, so the tap leaves the
		// target on Center.
		var host = Start(480, 800, true).Run("key W", "tap " + TestHost.At(TestHost.Part("Tibia").position), "wait 1");
		Assert.Equal("Center", host.Camera.currentTarget.name);
	}

	[Theory, MemberData(nameof(Orientations))]
	public void DataShowsTheSelectedPartsText(int width, int height, bool portrait)
	{
		var host = Start(width, height, portrait).Run("key Q", "key E");
		host.TapOn(TestHost.Get<GUITexture>("AndroidGUI_DataButton"));
		// The page is checked without a selection, then for a part with no text, then for one with
		// text.
		Assert.True(host.Shows("Select an object first..."));
		host.Select("Zygomatic bone");
		Assert.True(host.Shows("No data found"));
		host.Select("Mandible");
		Assert.Contains(host.Screen, r => r.text == "The mandible, or lower jaw, is the largest and strongest bone of the face.\nIt holds the lower teeth and is the only movable bone of the skull.");
		host.NoExceptions();
	}

	[Fact]
	public void ADragScrollsLongDataText()
	{
		var host = Start(480, 800, true).Select("Femur").Run("key Q", "key E");
		host.TapOn(TestHost.Get<GUITexture>("AndroidGUI_DataButton"));
		float y = host.Screen.First(r => r.text.StartsWith("The femur")).rect.y;
		host.Run("drag 240 700 240 710 5");
		Assert.Equal(y - 40, host.Screen.First(r => r.text.StartsWith("The femur")).rect.y);
		host.NoExceptions();
	}

	[Theory, MemberData(nameof(Orientations))]
	public void SystemsCheckboxesAndLabelsShowAndHideSystems(int width, int height, bool portrait)
	{
		var host = Start(width, height, portrait).Run("key Q");
		Assert.False(TestHost.Part("Masseter").renderer.enabled);
		// The first unchecked box turns the muscles on; after loading, Masseter is shown with a
		// MeshCollider, and the last checked box turns them off again.
		host.TapOn(host.Screen.Where(r => r.style == "UNCHECKED").First()).Run("wait 3");
		Assert.True(TestHost.Part("Masseter").renderer.enabled);
		Assert.NotNull(TestHost.Part("Masseter").GetComponent<MeshCollider>());
		host.TapOn(host.Screen.Where(r => r.style == "CHECKED").Last());
		Assert.False(TestHost.Part("Masseter").renderer.enabled);
		// A tap on the system's label toggles it like its box.
		host.TapOn(Row(host, "Urinary System")).Run("wait 3");
		Assert.True(TestHost.Part("Kidney").renderer.enabled);
		host.TapOn(Row(host, "Urinary System"));
		Assert.False(TestHost.Part("Kidney").renderer.enabled);
		host.NoExceptions();
	}

	[Fact]
	public void TheNotDownloadedSystemOpensTheDownloadWarning()
	{
		var host = new TestHost().Run("key Q");
		host.TapOn(Row(host, "Nervous System | Not Downloaded"));
		Assert.True(host.Shows("System Download (Wi-Fi is Recommended) Proceed?"));
		host.TapOn(Row(host, "NO"));
		Assert.False(host.Shows("Proceed?"));
		host.TapOn(Row(host, "Nervous System | Not Downloaded"));
		// YES closes the warning, yet after a second the Brain is still hidden.
		host.TapOn(Row(host, "YES")).Run("wait 1");
		Assert.False(host.Shows("Proceed?"));
		Assert.False(TestHost.Part("Brain").renderer.enabled);
		host.NoExceptions();
	}

	[Fact]
	public void InTheAdsEditionOnlySkeletalAndMuscularToggleAndTheOthersOfferTheProVersion()
	{
		var host = new TestHost(1280, 800, "sceneControl2.sceneControl.adsEdition=true").Run("key Q");
		// Only two boxes are drawn in the ads edition; the other systems' rows are matched by the
		// start of their text.
		Assert.Equal(2, host.Screen.Count(r => r.style == "CHECKED" || r.style == "UNCHECKED"));
		host.TapOn(Row(host, "Muscular System")).Run("wait 3");
		Assert.True(TestHost.Part("Masseter").renderer.enabled);
		host.TapOn(host.Screen.First(r => r.text.StartsWith("Urinary System")));
		Assert.False(TestHost.Part("Kidney").renderer.enabled);
		Assert.True(host.Shows("PRO?"));
		host.TapOn(Row(host, "NO"));
		Assert.False(host.Shows("PRO?"));
		host.TapOn(host.Screen.First(r => r.text.StartsWith("Urinary System")));
		host.TapOn(Row(host, "YES"));
		Assert.Matches(TestHost.StoreProPage, host.Opened());
		Assert.True(host.Session.Quit);
	}
}
