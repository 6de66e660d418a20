// Help (links, controls, options, feedback to the server stand-in) and the Quiz, from the start.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts fresh TestHost objects, which read static scene state, so the tests depend on
/// the assembly setting that runs them one at a time.
/// </summary>
public class HelpQuizTests
{
	/// <summary>
	/// Starts a host at the given size, with the portrait flag set on sceneControl2, then taps the
	/// Help button's GUITexture and returns that host for chained taps.
	/// </summary>
	static TestHost Help(int width = 1280, int height = 800, bool portrait = false)
	{
		var host = new TestHost(width, height, "sceneControl2.sceneControl.inPortrait=" + portrait);
		return host.TapOn(TestHost.Get<GUITexture>("AndroidGUI_HelpButton"));
	}

	[Fact]
	public void EachHelpLinkOpensItsAddressAndQuits()
	{
		// Each address is a regular expression anchored with ^ and $, so the whole opened address
		// must match it.
		foreach (var (link, address) in new[] { ("Facebook", @"^https://www\.facebook\.com/pages/app-vendor/000000000000000$"),
			("Rate App", @"^https://market\.android\.com/details\?id=com\.\w+\.\w+Pro$"), ("Twitter", @"^https://twitter\.com/#!/app_vendor$"),
			("www.app-vendor.example", @"^http://www\.app-vendor\.example$"), ("Desktop Version", @"^http://www\.app-vendor\.example/buy\.html$") })
		{
			// Each link gets a fresh host because Opened uses Single, so a host that had opened
			// two addresses would fail.
			var host = Help().TapOn(link);
			Assert.Matches(address, host.Opened());
			Assert.True(host.Session.Quit);
		}
	}

	[Fact]
	public void ControlsListTheCommandsInLandscapeAndOpenTheOverlayInPortrait()
	{
		var host = Help().TapOn("Controls");
		Assert.True(host.Shows("Camera Rotate Left/Right"));
		host.TapOn("Go Back");
		Assert.True(host.Shows("Send Feedback"));

		// In portrait, Controls opens the camera overlay with Camera marked active; tapping
		// Controls again swaps it for the text list, and Camera or Go Back toggles the overlay.
		host = Help(480, 800, true).TapOn("Controls");
		Assert.True(host.Shows("<tCameraHelp>"));
		Assert.Equal("ANDROID_HELP_BUTTON_ACTIVE", host.Screen.Last(r => r.text == "Camera").style);
		host.TapOn("Controls");
		Assert.True(host.Shows("Rotate Left\nRotate Right"));
		Assert.False(host.Shows("<tCameraHelp>"));
		host.TapOn("Camera");
		Assert.True(host.Shows("<tCameraHelp>"));
		host.TapOn("Go Back");
		Assert.False(host.Shows("<tCameraHelp>"));
		host.NoExceptions();
	}

	[Fact]
	public void TheFpsOptionTogglesTheFpsLabelAndItsOwnText()
	{
		var host = Help().TapOn("Options");
		Assert.False(host.Shows(" FPS: "));
		host.TapOn("FPS [OFF]").Run("frames 1");
		Assert.True(host.Shows(" FPS: 30.00"));
		Assert.True(host.Shows("FPS [ON]"));
		host.TapOn("FPS [ON]").Run("frames 1");
		Assert.False(host.Shows(" FPS: "));
		Assert.True(host.Shows("FPS [OFF]"));
	}

	[Fact]
	public void TheFpsLabelNeverShowsNaNWhenItsCountersReset()
	{
		var host = Help().TapOn("Options").TapOn("FPS [OFF]");
		// The label is checked after every one of 70 frames, so a NaN that shows for a single
		// frame, such as right after a counter reset, still fails.
		for (int i = 0; i < 70; i++) Assert.False(host.Run("frames 1").Shows("NaN"));
	}

	[Fact]
	public void FeedbackIsSentToTheServerStandInOrRefusedWhenEmpty()
	{
		// Points http_proxy at a local server and passes its feedback file, which starts empty;
		// the variable is restored and the file deleted even when an assert throws.
		TestHost.WithVendorServer(file =>
		{
			// The first tap opens the feedback page; the second presses its send button with
			// nothing typed.
			var host = Help().TapOn("Send Feedback").TapOn("Send Feedback");
			GUIRecord area = host.Screen.First(r => r.kind == "TextArea");
			string inArea = "tap " + (int)(area.rect.x + 10) + " " + (int)(area.rect.y + 10);
			Assert.Equal("Message empty", area.text);
			// 4.5 seconds after the refusal, the warning still fills the area and typing is
			// ignored; a second later, typing appends to the warning, which is now editable text.
			host.Run("wait 4.5", inArea, "type x", "frames 1");
			Assert.Equal("Message empty", host.Screen.First(r => r.kind == "TextArea").text);
			host.Run("wait 1", "type x");
			Assert.Equal("Message emptyx", host.Screen.First(r => r.kind == "TextArea").text);
			Assert.Equal("", File.ReadAllText(file));

			host = Help().TapOn("Send Feedback").Run(inArea, "type Great app & more bones");
			host.TapOn("Send Feedback");
			Assert.True(host.Shows("Thank you!"));
			// Spaces become hyphens, & stays, and a newline follows the message: "Great app & more
			// bones" is stored as "Great-app-&-more-bones\n".
			Assert.Equal("Great-app-&-more-bones\n", File.ReadAllText(file));
			host.Run("wait 5.1");
			Assert.False(host.Shows("Thank you!"));
			host.NoExceptions();
		});
	}
}

public class QuizTests
{
	static MainCamera Camera { get { return TestHost.Get<MainCamera>("MainCamera"); } }

	// Opens the quiz from the menu; its first question takes a second.
	static TestHost OpenQuiz() { return new TestHost().TapOn(TestHost.Get<GUITexture>("AndroidGUI_QuizButton")).Run("wait 1.5"); }

	// Chooses the marked part's name among the answers.
	static TestHost AnswerRight(TestHost host)
	{
		// Finds the answer button by its HierarchyWhiteLabel style and the target's name; First
		// throws if that name is not offered on screen.
		return host.TapOn(host.Screen.First(r => r.text == Camera.currentTarget.name && r.style == "HierarchyWhiteLabel"));
	}

	[Fact]
	public void TheQuizMarksAVisiblePartAndListsItsNameAmongTheAnswers()
	{
		var host = OpenQuiz();
		Transform target = Camera.currentTarget;
		Assert.Equal("skeletalSystem", target.tag);
		Assert.True(target.renderer.enabled);
		Assert.Equal(target.position, Camera.targetPosition);
		string[] answers = host.Screen.Where(r => r.style == "HierarchyWhiteLabel").Select(r => r.text).ToArray();
		Assert.Equal(6, answers.Length);
		Assert.Contains(target.name, answers);
		Assert.True(host.Shows("PAN AND SELECTION\nDISABLED IN QUIZ"));
		host.Run("wait 5");
		Assert.False(host.Shows("DISABLED IN QUIZ"));
		host.NoExceptions();
	}

	[Fact]
	public void AQuestionIsFramedOnItsOwnPartAndOffersNoNameTwice()
	{
		var host = OpenQuiz();
		Assert.Equal(host.Scene.CalculateTransitionDistance(null), Camera.distance, 3);
		// Four other muscles, one of them already offered: the rest are drawn once each.
		var quiz = TestHost.Get<AndroidGUI_QuizScript>("AndroidGUI_Quiz");
		Camera.currentTarget = TestHost.Part("Masseter");
		quiz.regionObjects = new List<Transform> { TestHost.Part("Gastrocnemius") };
		quiz.GetRandomObjects();
		// The names are sorted, so draw order does not matter. There must be exactly these three,
		// so neither Masseter, the target, nor Gastrocnemius, already in regionObjects, is drawn,
		// and no name comes twice.
		Assert.Equal(new[] { "Biceps femoris", "Pectoralis major", "Quadriceps femoris" }, quiz.randomObjects.Select(t => t.name).OrderBy(n => n));
	}

	[Fact]
	public void InTheQuizTapsSelectNothingAndTheToolbarResetDoesNothing()
	{
		var host = OpenQuiz();
		Transform target = Camera.currentTarget;
		host.Run("drag2 640 400 700 400 5");
		// Another part that a tap outside the quiz would pick.
		Transform other = GameObject.FindGameObjectsWithTag("skeletalSystem").Select(o => o.transform).First(t =>
		{
			Vector3 p = UnityEngine.Camera.main.WorldToScreenPoint(t.position);
			// The part must project into the middle of the 1280×800 screen and be the first hit of
			// the ray from that point, so that a plain tap there would reach it.
			return t != target && p.x > 300 && p.x < 800 && p.y > 100 && p.y < 700
				&& Physics.Raycast(UnityEngine.Camera.main.ScreenPointToRay(p), out RaycastHit hit) && hit.transform == t;
		});
		host.Run("tap " + TestHost.At(other.position));
		Assert.Same(target, Camera.currentTarget);
		Assert.False(Camera.enteredPan);
		host.TapOn("<tResetBtn_OFF>").Run("wait 1");
		Assert.Same(target, Camera.currentTarget);
	}

	[Fact]
	public void TenQuestionsAreScoredThenTryAgainOrQuit()
	{
		var host = OpenQuiz();
		host.TapOn("Next  1 / 10");
		Assert.True(host.Shows("Please Choose Answer"));
		// A second tap on Next before the next question is built scores nothing and asks for an answer.
		AnswerRight(host).TapOn("Next  1 / 10").TapOn("Next  2 / 10");
		Assert.True(host.Shows("Please Choose Answer"));
		host.Run("wait 1.5");
		Assert.True(host.Shows("Next  2 / 10"));
		host.TapOn("Reset").Run("wait 1.5");
		Assert.True(host.Shows("Next  1 / 10"));
		for (int q = 1; q < 10; q++)
		{
			// Questions 3, 6 and 9 get a wrong answer, the first answer label not matching the
			// target's name; the other questions are answered right.
			if (q % 3 == 0) host.TapOn(host.Screen.First(r => r.text != Camera.currentTarget.name && r.style == "HierarchyWhiteLabel"));
			else AnswerRight(host);
			host.TapOn("Next  " + q + " / 10").Run("wait 1.5");
		}
		AnswerRight(host).TapOn("Finish 10 / 10");
		// Ten questions less the three wrong ones at q = 3, 6 and 9 gives 7.
		Assert.True(host.Shows("Your Score: 7"));
		host.TapOn("Try Again?").Run("wait 1.5");
		Assert.True(host.Shows("Next  1 / 10"));
		for (int q = 1; q < 10; q++) AnswerRight(host).TapOn("Next  " + q + " / 10").Run("wait 1.5");
		// Quit Quiz returns to app state 1, which the Back button and key E also give in
		// ViewerTests.
		AnswerRight(host).TapOn("Finish 10 / 10").TapOn("Quit Quiz?").Run("wait 1.5");
		Assert.Equal(1, TestHost.Get<AndroidGUI_MenuScript>("AndroidGUI_Menu").GetCurrentAppState());
		Assert.Equal("Center", Camera.currentTarget.name);
		Assert.False(host.Shows("Name of the marked object?"));
		host.NoExceptions();
	}
}
