// Test helper: starts the program as the host does (splash, then the main scene) and reaches into its scene.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TestHost
{
	public readonly List<string> Output = new List<string>();
	public readonly Session Session;

	// Settings are "Object.Component.field=value", as with the start's --set.
	public TestHost(int width = 1280, int height = 800, params string[] settings)
	{
		Application.platform = RuntimePlatform.Android;
		Application.srcValue = Application.absoluteURL = "";
		Scenes.Settings.Clear();
		foreach (string s in settings)
		{
			string[] pair = s.Split('=', 2);
			Scenes.Settings.Add(new KeyValuePair<string, string>(pair[0], pair[1]));
		}
		Session = new Session(width, height, 1, Output.Add);
		// The splash loads the main scene; the skeletal colliders are ready after about two seconds.
		Session.Run("wait 2.5");
	}

	public TestHost Run(params string[] commands)
	{
		foreach (string c in commands) Session.Run(c);
		return this;
	}

	public static T Get<T>(string objectName) where T : Component { return GameObject.Find(objectName).GetComponent<T>(); }

	public static Transform Part(string name) { return GameObject.Find(name).transform; }

	public MainCamera Camera { get { return Get<MainCamera>("MainCamera"); } }

	public sceneControl Scene { get { return Get<sceneControl>("sceneControl2"); } }

	public List<GUIRecord> Screen { get { return GUI.LastFrame; } }

	public bool Shows(string text) { return GUI.LastFrame.Any(r => r.text.Contains(text)); }

	// The first control with this text, else the first whose text holds it.
	public GUIRecord Control(string text) { return GUI.LastFrame.FirstOrDefault(r => r.text == text) ?? GUI.LastFrame.First(r => r.text.Contains(text)); }

	// Taps the middle of the control with the given text (see Control).
	public TestHost TapOn(string text) { return TapOn(Control(text)); }

	public TestHost TapOn(GUIRecord control)
	{
		Rect r = control.rect;
		return Run("tap " + (int)(r.x + r.width / 2) + " " + (int)(r.y + r.height / 2));
	}

	public TestHost TapOn(GUITexture t) { return Run("tap " + Middle(t)); }

	// A world point on the screen, in GUI coordinates (from the top-left).
	public static string At(Vector3 world)
	{
		Vector3 p = UnityEngine.Camera.main.WorldToScreenPoint(world);
		return (int)p.x + " " + (int)(UnityEngine.Screen.height - p.y);
	}

	// The middle of a GUITexture, in GUI coordinates (its pixelInset counts from the bottom-left).
	public static string Middle(GUITexture t)
	{
		Rect r = t.pixelInset;
		return (int)(r.x + r.width / 2) + " " + (int)(UnityEngine.Screen.height - r.y - r.height / 2);
	}

	// Taps a part on the screen and lets the camera move to it.
	public TestHost Select(string part) { return Run("tap " + At(Part(part).position), "wait 1"); }

	public bool Logged(string text) { return Output.Any(l => l.Contains(text)); }

	// The one address opened; a store page of the paid edition has the form StoreProPage.
	public string Opened() { return Output.Single(l => l.StartsWith("OpenURL ")).Substring("OpenURL ".Length); }

	public const string StoreProPage = @"^https://play\.google\.com/store/apps/details\?id=com\.\w+\.\w+Pro$";

	public void NoExceptions() { Assert.DoesNotContain(Output, l => l.Contains("Exception")); }

	// Runs the body with the vendor server stand-in on a free port and the proxy setting pointing
	// at it; the body gets the server's feedback file.
	public static void WithVendorServer(Action<string> body)
	{
		string file = Path.GetTempFileName();
		var server = new VendorServer(0, file);
		string proxy = Environment.GetEnvironmentVariable("http_proxy");
		Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + server.Port);
		try { body(file); }
		finally
		{
			Environment.SetEnvironmentVariable("http_proxy", proxy);
			server.Stop();
			File.Delete(file);
		}
	}
}
