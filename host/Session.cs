// The start's command loop: plays frames on typed input (frames, wait, tap, drag, drag2, pinch, key, type,
// add, show, show parts) and prints the log, with a line repeated every frame printed once with a count.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public class Session
{
	readonly Action<string> print;
	string lastLine;
	int repeats;

	public Session(int width, int height, int seed, Action<string> print)
	{
		this.print = print;
		Screen.width = width;
		Screen.height = height;
		UnityEngine.Random.InitState(seed);
		Time.time = 0;
		Engine.QuitRequested = false;
		Engine.Output = Log;
		Engine.SceneBuilder = Scenes.Build;
		Engine.SceneExists = Scenes.Has;
		Engine.LoadScene(Scenes.Splash, false);
	}

	public bool Quit { get { return Engine.QuitRequested; } }

	void Log(string line)
	{
		if (line == lastLine) { repeats++; return; }
		Flush();
		lastLine = line;
		print(line);
	}

	public void Flush()
	{
		if (repeats > 0) print("  (repeated " + repeats + " more times)");
		repeats = 0;
		lastLine = null;
	}

	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	// GUI points count from the top-left, touches from the bottom-left.
	static Vector2 ToScreen(float x, float y) { return new Vector2(x, Screen.height - y); }

	public void Frame(params Touch[] touches)
	{
		Input.SetTouches(touches);
		Engine.Frame();
	}

	public void Frames(int n)
	{
		for (int i = 0; i < n && !Quit; i++) Frame();
	}

	public void Run(string line)
	{
		line = line.Trim();
		if (line.Length == 0 || line.StartsWith("#")) return;
		string[] a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		int Count(int index, int fallback) { return a.Length > index ? int.Parse(a[index]) : fallback; }
		switch (a[0])
		{
			case "frames": Frames(int.Parse(a[1])); break;
			case "wait": Frames((int)Math.Round(F(a[1]) / Time.deltaTime)); break;
			case "tap":
				{
					Vector2 p = ToScreen(F(a[1]), F(a[2]));
					GUI.Click(new Vector2(F(a[1]), F(a[2])));
					Frame(NewTouch(p, Vector2.zero, TouchPhase.Began));
					Frame(NewTouch(p, Vector2.zero, TouchPhase.Ended));
					Frame();
					break;
				}
			case "drag": Gesture(new[] { 0f }, F(a[1]), F(a[2]), F(a[3]), F(a[4]), 0, 0, Count(5, 10)); break;
			case "drag2": Gesture(new[] { -20f, 20f }, F(a[1]), F(a[2]), F(a[3]), F(a[4]), 0, 0, Count(5, 10)); break;
			case "pinch": Gesture(new[] { -0.5f, 0.5f }, F(a[1]), F(a[2]), F(a[1]), F(a[2]), F(a[3]), F(a[4]), Count(5, 10)); break;
			case "key":
				Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), a[1], true));
				Frame();
				Frame();
				break;
			case "type":
				GUI.Type(line.Substring(line.IndexOf(' ') + 1));
				Frame();
				break;
			case "add": AddScript(a); break;
			case "show":
				Flush();
				print(a.Length > 1 && a[1] == "parts" ? ShowParts() : Show());
				break;
			default: throw new ArgumentException("unknown command: " + a[0]);
		}
		Flush();
	}

	static Touch NewTouch(Vector2 position, Vector2 delta, TouchPhase phase)
	{
		return new Touch { position = position, deltaPosition = delta, phase = phase };
	}

	// Fingers at offsets around a moving point. Offsets are pixels side by side, or (for a pinch)
	// fractions of a spread that goes from d1 to d2. Began, then n Moved frames (Stationary when
	// nothing moves), then Ended. Mouse button 0 is held meanwhile.
	void Gesture(float[] offsets, float x1, float y1, float x2, float y2, float d1, float d2, int n)
	{
		bool pinch = d1 != 0 || d2 != 0;
		Func<int, float, Vector2> at = (i, t) =>
		{
			float spread = pinch ? (d1 + (d2 - d1) * t) * offsets[i] : offsets[i];
			return ToScreen(x1 + (x2 - x1) * t + spread, y1 + (y2 - y1) * t);
		};
		Frame(offsets.Select((o, i) => NewTouch(at(i, 0), Vector2.zero, TouchPhase.Began)).ToArray());
		for (int step = 1; step <= n && !Quit; step++)
		{
			float t0 = (step - 1f) / n, t1 = (float)step / n;
			Frame(offsets.Select((o, i) =>
			{
				Vector2 delta = at(i, t1) - at(i, t0);
				return NewTouch(at(i, t1), delta, delta == Vector2.zero ? TouchPhase.Stationary : TouchPhase.Moved);
			}).ToArray());
		}
		Frame(offsets.Select((o, i) => NewTouch(at(i, 1), Vector2.zero, TouchPhase.Ended)).ToArray());
		Frame();
	}

	// Puts a script on an object (made if missing), as in the editor: fields set first, then Awake.
	void AddScript(string[] a)
	{
		GameObject o = GameObject.Find(a[1]) ?? new GameObject(a[1]);
		Type type = Engine.FindType(a[2]) ?? throw new ArgumentException("no script " + a[2]);
		Engine.Building = true;
		Component c = o.AddComponent(type);
		foreach (string pair in a.Skip(3))
		{
			int eq = pair.IndexOf('=');
			Scenes.SetField(c, pair.Substring(0, eq), pair.Substring(eq + 1));
		}
		Engine.EndSceneBuild();
	}

	// The last frame's screen: each GUI control, each enabled GUITexture, and a state line.
	public string Show()
	{
		var s = new StringBuilder();
		foreach (GUIRecord r in GUI.LastFrame) s.AppendLine(r.ToString());
		foreach (GUITexture t in Engine.Objects.SelectMany(o => o.GetComponentsInChildren<GUITexture>().Where(g => g.gameObject == o)))
			if (t.enabled)
				s.AppendLine("GUITexture " + t.pixelInset + " <" + (t.texture == null ? "" : t.texture.name) + "> " + t.name);
		s.Append(State());
		return s.ToString();
	}

	public string State()
	{
		var camera = GameObject.FindWithTag("MainCamera");
		var main = camera == null ? null : camera.GetComponent<MainCamera>();
		var menu = GameObject.Find("AndroidGUI_Menu");
		if (main == null) return "state: level " + Application.loadedLevelName;
		return string.Format(CultureInfo.InvariantCulture, "state: level {0}, target {1}, camera {2}, distance {3:F2}, xRot {4:F1}, yRot {5:F1}, app state {6}",
			Application.loadedLevelName, main.currentTarget.name, camera.transform.position, main.distance, main.GetXRot(), main.GetYRot(),
			menu == null ? "-" : menu.GetComponent<AndroidGUI_MenuScript>().GetCurrentAppState().ToString());
	}

	// Every rendered part: name, tag, screen point (GUI coordinates), alpha.
	public string ShowParts()
	{
		var s = new StringBuilder();
		Camera camera = Camera.main;
		foreach (GameObject o in Engine.Objects)
		{
			Renderer r = o.GetComponent<Renderer>();
			if (r == null || !r.enabled || camera == null) continue;
			Vector3 p = camera.WorldToScreenPoint(o.transform.position);
			s.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0} [{1}] at ({2:F0}, {3:F0}) alpha {4:F2}", o.name, o.tag, p.x, Screen.height - p.y, r.sharedMaterial == null ? 1 : r.sharedMaterial.color.a));
		}
		return s.ToString().TrimEnd();
	}
}
