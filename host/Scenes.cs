// The start's scenes: builds the splash scene and the main scene "Skeletal System" in code, with the objects,
// tags, components and inspector values the scripts look up (the engine's scene files are not written).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds each of the two scenes in code. BuildMain first makes every object and wires the fields
/// that refer to other objects, then fills any still-empty Texture2D fields, and applies the --set
/// values last so they override anything set above.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Has and Build compare requested scene names against these two exact strings.
	/// </summary>
	public const string Splash = "Splash";
	public const string Main = "Skeletal System";

	// Inspector values from --set, "Object.Component.field" = value, applied when the main scene is built.
	public static readonly List<KeyValuePair<string, string>> Settings = new List<KeyValuePair<string, string>>();

	/// <summary>
	/// The index into this array is the system index used by SystemNames, SystemColors, Body rows
	/// and TrackingControl.Systems, so all of them must keep the same order; the tags are used as
	/// they stand.
	/// </summary>
	public static readonly string[] SystemTags = { "skeletalSystem", "muscularSystem", "urinarySystem", "digestiveSystem", "reproductiveSystem", "respiratorySystem", "cirkulatorySystem", "nervousSystem" };
	/// <summary>
	/// Each name becomes the top group "&lt;name&gt; System" in BuildBody and a label in the
	/// systems menu.
	/// </summary>
	static readonly string[] SystemNames = { "Skeletal", "Muscular", "Urinary", "Digestive", "Reproductive", "Respiratory", "Circulatory", "Nervous" };
	static readonly Color[] SystemColors = { new Color(0.843f, 0.843f, 0.843f), new Color(0.7f, 0.2f, 0.2f), new Color(0.8f, 0.7f, 0.3f), new Color(0.8f, 0.5f, 0.4f),
		new Color(0.8f, 0.4f, 0.6f), new Color(0.9f, 0.6f, 0.6f), new Color(0.8f, 0.1f, 0.1f), new Color(0.9f, 0.9f, 0.5f) };

	// The small body: system index, group path under the system's group, part name, centre, box size.
	static readonly object[][] Body =
	{
		new object[] { 0, "Skull", "Frontal bone", new Vector3(0, 1.72f, 0.06f), new Vector3(0.14f, 0.08f, 0.04f) },
		new object[] { 0, "Skull", "Parietal bone", new Vector3(0, 1.78f, -0.02f), new Vector3(0.15f, 0.05f, 0.12f) },
		new object[] { 0, "Skull", "Occipital bone", new Vector3(0, 1.7f, -0.09f), new Vector3(0.12f, 0.1f, 0.03f) },
		new object[] { 0, "Skull", "Temporal bone", new Vector3(0.07f, 1.68f, -0.01f), new Vector3(0.02f, 0.06f, 0.08f) },
		new object[] { 0, "Skull", "Sphenoid bone", new Vector3(0, 1.66f, 0.01f), new Vector3(0.1f, 0.03f, 0.05f) },
		new object[] { 0, "Skull", "Nasal bone", new Vector3(0, 1.64f, 0.09f), new Vector3(0.02f, 0.03f, 0.01f) },
		new object[] { 0, "Skull", "Maxilla", new Vector3(0, 1.6f, 0.07f), new Vector3(0.07f, 0.04f, 0.04f) },
		new object[] { 0, "Skull", "Zygomatic bone", new Vector3(0.05f, 1.63f, 0.06f), new Vector3(0.03f, 0.03f, 0.02f) },
		new object[] { 0, "Skull", "Mandible", new Vector3(0, 1.55f, 0.05f), new Vector3(0.11f, 0.05f, 0.09f) },
		new object[] { 0, "Thorax", "Sternum", new Vector3(0, 1.3f, 0.1f), new Vector3(0.04f, 0.18f, 0.02f) },
		new object[] { 0, "Thorax", "Rib 1", new Vector3(0.08f, 1.38f, 0.02f), new Vector3(0.14f, 0.02f, 0.16f) },
		new object[] { 0, "Lower limb/Thigh", "Femur", new Vector3(0.1f, 0.7f, 0), new Vector3(0.05f, 0.42f, 0.05f) },
		new object[] { 0, "Lower limb/Thigh", "Patella", new Vector3(0.1f, 0.48f, 0.05f), new Vector3(0.04f, 0.05f, 0.02f) },
		new object[] { 0, "Lower limb/Leg", "Tibia", new Vector3(0.1f, 0.27f, 0.01f), new Vector3(0.04f, 0.38f, 0.04f) },
		new object[] { 0, "Lower limb/Leg", "Fibula", new Vector3(0.14f, 0.27f, -0.01f), new Vector3(0.02f, 0.36f, 0.02f) },
		new object[] { 1, "Head muscles", "Masseter", new Vector3(0.05f, 1.57f, 0.04f), new Vector3(0.03f, 0.05f, 0.04f) },
		new object[] { 1, "Thorax muscles", "Pectoralis major", new Vector3(0.1f, 1.33f, 0.12f), new Vector3(0.16f, 0.12f, 0.03f) },
		new object[] { 1, "Thigh muscles", "Quadriceps femoris", new Vector3(0.1f, 0.72f, 0.06f), new Vector3(0.1f, 0.38f, 0.06f) },
		new object[] { 1, "Thigh muscles", "Biceps femoris", new Vector3(0.11f, 0.72f, -0.06f), new Vector3(0.08f, 0.36f, 0.05f) },
		new object[] { 1, "Leg muscles", "Gastrocnemius", new Vector3(0.11f, 0.32f, -0.05f), new Vector3(0.07f, 0.2f, 0.05f) },
		new object[] { 2, "Kidneys", "Kidney", new Vector3(0.06f, 1.05f, -0.06f), new Vector3(0.05f, 0.11f, 0.04f) },
		new object[] { 2, "Lower urinary tract", "Urinary bladder", new Vector3(0, 0.88f, 0.06f), new Vector3(0.07f, 0.06f, 0.06f) },
		new object[] { 3, "Abdomen", "Stomach", new Vector3(0.06f, 1.12f, 0.06f), new Vector3(0.12f, 0.1f, 0.07f) },
		new object[] { 3, "Abdomen", "Liver", new Vector3(-0.08f, 1.15f, 0.05f), new Vector3(0.18f, 0.1f, 0.1f) },
		new object[] { 4, "Pelvis", "Uterus", new Vector3(0, 0.9f, 0.02f), new Vector3(0.06f, 0.07f, 0.04f) },
		new object[] { 5, "Thoracic cavity", "Left lung", new Vector3(0.08f, 1.3f, 0.02f), new Vector3(0.1f, 0.2f, 0.12f) },
		new object[] { 5, "Airways", "Trachea", new Vector3(0, 1.46f, 0.03f), new Vector3(0.02f, 0.1f, 0.02f) },
		new object[] { 6, "Heart and vessels", "Heart", new Vector3(0.03f, 1.28f, 0.06f), new Vector3(0.09f, 0.11f, 0.08f) },
		new object[] { 6, "Heart and vessels", "Aorta", new Vector3(0.01f, 1.1f, 0.01f), new Vector3(0.03f, 0.3f, 0.03f) },
		new object[] { 7, "Central nervous system", "Brain", new Vector3(0, 1.74f, 0), new Vector3(0.13f, 0.1f, 0.15f) },
		new object[] { 7, "Central nervous system", "Spinal cord", new Vector3(0, 1.2f, -0.06f), new Vector3(0.02f, 0.5f, 0.02f) },
	};

	/// <summary>
	/// True only for the two built-in scene names.
	/// </summary>
	public static bool Has(string name) { return name == Splash || name == Main; }

	/// <summary>
	/// Returns false for any other name without building anything, so the caller can tell an
	/// unknown scene from a built one.
	/// </summary>
	public static bool Build(string name)
	{
		if (name == Splash) BuildSplash();
		else if (name == Main) BuildMain();
		else return false;
		return true;
	}

	/// <summary>
	/// A null tag or parent leaves the new object's default tag, or leaves it at the top level.
	/// </summary>
	static GameObject Make(string name, string tag = null, Transform parent = null)
	{
		var o = new GameObject(name);
		if (tag != null) o.tag = tag;
		if (parent != null) o.transform.parent = parent;
		return o;
	}

	static T Add<T>(GameObject o) where T : Component { return o.AddComponent<T>(); }

	/// <summary>
	/// Builds the splash scene: one camera object carries the camera, MoveObject and the splash
	/// script, whose progress text and cube fields are wired to separate new objects.
	/// </summary>
	static void BuildSplash()
	{
		GameObject camera = Make("Main Camera", "MainCamera");
		Add<Camera>(camera);
		Add<MoveObject>(camera);
		var splash = Add<InitialScreenCameraScript>(camera);
		splash.textMeshProgress = Add<TextMesh>(Make("Progress Text"));
		// Range(1, 5) yields 1 to 5, so the objects are Cube1 to Cube5 and sit at array indexes 0
		// to 4.
		Transform[] cubes = Enumerable.Range(1, 5).Select(i => Make("Cube" + i).transform).ToArray();
		splash.cube1 = cubes[0]; splash.cube2 = cubes[1]; splash.cube3 = cubes[2]; splash.cube4 = cubes[3]; splash.cube5 = cubes[4];
		// Runs after the wiring above, so only texture fields still null get placeholders.
		FillPlaceholders(splash);
	}

	/// <summary>
	/// MainCamera.Awake looks up Mover, the sceneControl tag, TrackingControl, AndroidGUI_Menu,
	/// _CONTROLS, the camera, object and help controls and both zoom button scripts, so all of
	/// these must exist in this scene.
	/// </summary>
	static void BuildMain()
	{
		GameObject cameraObject = Make("MainCamera", "MainCamera");
		Add<Camera>(cameraObject);
		var mainCamera = Add<MainCamera>(cameraObject);
		Add<FPS>(cameraObject);
		Add<RenderBB>(cameraObject);
		// MainCamera finds this object by its tag, not by its name.
		Add<sceneControl>(Make("sceneControl2", "sceneControl")).enableTouch = true;
		// The pan offset, shared by the camera, the tools script, the quiz and both pan buttons;
		// the camera adds its position to targetPosition.
		GameObject mover = Make("Mover");

		// The first camera target: the body's centre, invisible and never hit by a ray.
		GameObject center = Make("Center", "dummy");
		// The body table's heights are shifted down by 0.9 in BuildBody, so a height of 0.05 sits
		// near the body's middle.
		center.transform.position = new Vector3(0, 0.05f, 0);
		// Layer 2 is the engine's ignore-raycast layer, so taps never select this object.
		center.layer = 2;
		Add<MeshRenderer>(center).enabled = false;
		// The box collider below copies this size, roughly the body's width, height and depth.
		center.renderer.size = new Vector3(0.5f, 1.8f, 0.3f);
		center.renderer.sharedMaterial = new Material(Shader.Find("Diffuse")) { name = "Center" };
		Add<BoxCollider>(center).size = center.renderer.size;
		Add<Highlight>(center);
		// Setting the target here means MainCamera.Awake does not need its fallback lookup by the
		// dummy tag.
		mainCamera.currentTarget = center.transform;

		GameObject colliderObject = Make("ColliderObject");
		colliderObject.layer = 2;
		Add<CapsuleCollider>(colliderObject);
		Add<ColliderObject>(colliderObject);

		var materials = Add<Materials>(Make("Materials"));
		// Each material is named after the field it fills; the transparent variants keep the same
		// colour under a transparent shader.
		materials.SkeletonMaterial = NewMaterial("SkeletonMaterial", "Specular", SystemColors[0]);
		materials.SkeletonTransparentMaterial = NewMaterial("SkeletonTransparentMaterial", "Transparent/Specular", SystemColors[0]);
		materials.CartilageMaterial = NewMaterial("CartilageMaterial", "Specular", new Color(0.75f, 0.85f, 0.9f));
		materials.MuscleMaterial = NewMaterial("MuscleMaterial", "Specular", SystemColors[1]);
		materials.MuscleTransparentMaterial = NewMaterial("MuscleTransparentMaterial", "Transparent/Specular", SystemColors[1]);
		materials.NervousMaterial = NewMaterial("NervousMaterial", "Specular", SystemColors[7]);
		materials.RespiratoryMaterial = NewMaterial("RespiratoryMaterial", "Specular", SystemColors[5]);
		materials.CirkulatoryMaterial = NewMaterial("CirkulatoryMaterial", "Specular", SystemColors[6]);
		materials.Transparent = NewMaterial("Transparent", "Transparent/Diffuse", new Color(1, 1, 1, 0.5f));

		var tracking = Add<TrackingControl>(Make("TrackingControl"));
		// One entry per system tag, in tag order, each with radius 1.4. This is the top of the
		// range that MainCamera's StepCutDistance clamps to, and MainCamera reads entry 0 back as
		// cutDistance.
		tracking.Systems = SystemTags.Select((tag, i) => new objectData { name = SystemNames[i] + " System", tag = tag, radius = 1.4f }).ToArray();

		var styles = Add<GUIStyles>(Make("GUIStyles"));
		// Each public GUIStyle field gets a new style named after the field.
		foreach (FieldInfo f in typeof(GUIStyles).GetFields().Where(f => f.FieldType == typeof(GUIStyle)))
			f.SetValue(styles, new GUIStyle(f.Name));
		Add<GUIMessage>(Make("GUIMessage"));
		Add<HelpSystemScript>(Make("GUIHelpSystem"));
		Add<GUIPlanesTxt>(Make("GUIPlanesTxt"));
		Add<TOOLS_CONTROLS_SCRIPT>(Make("_CONTROLS")).Mover = mover.transform;
		Add<INFOBOX_SCRIPT>(Make("_INFOBOX"));

		var menu = Add<AndroidGUI_MenuScript>(Make("AndroidGUI_Menu"));
		// A null script gives a bare GUITexture object, whose texture is assigned to the menu
		// field.
		menu.SystemsButton = Button("AndroidGUI_SystemsButton", null);
		menu.HierarchyButton = Button("AndroidGUI_HierarchyButton", null);
		menu.DataButton = Button("AndroidGUI_DataButton", null);
		menu.HelpButton = Button("AndroidGUI_HelpButton", null);
		menu.QuizButton = Button("AndroidGUI_QuizButton", null);
		menu.BackButton = Button("AndroidGUI_BackButton", null);

		var hierarchy = Add<AndroidGUI_HierarchyScript>(Make("AndroidGUI_Hierarchy"));
		hierarchy.radius = 0.15f;
		var systems = Add<AndroidGUI_SystemsScript>(Make("AndroidGUI_Systems"));
		systems.AnatomySystems = SystemNames.ToArray();
		// Seven of the eight entries are true; only Nervous is false, matching BuildBody hiding
		// system 7.
		systems.AnatomySystemsExists = SystemNames.Select(n => n != "Nervous").ToArray();
		var data = Add<AndroidGUI_DataScript>(Make("AndroidGUI_Data"));
		data.includeInBuild = true;
		// Each public TextAsset field is read from Data/<field name>.txt next to the program; a
		// missing file gives empty text.
		foreach (FieldInfo f in typeof(AndroidGUI_DataScript).GetFields().Where(f => f.FieldType == typeof(TextAsset)))
			f.SetValue(data, LoadText(f.Name));
		var quiz = Add<AndroidGUI_QuizScript>(Make("AndroidGUI_Quiz"));
		quiz.Mover = mover.transform;
		quiz.objectsInRadius = 0.15f;
		var help = Add<AndroidGUI_HelpScript>(Make("AndroidGUI_Help"));
		help.itemCount = new[] { "Rate", "Facebook", "Web", "Options", "Controls", "Feedback" };
		help.itemCount_commands = new[] { "Reset", "Rotate", "Zoom", "Pan", "Radius", "State" };
		Add<AndroidGUI_CameraControlsScript>(Make("AndroidGUI_CameraControls"));
		Add<AndroidGUI_ObjectControlsScript>(Make("AndroidGUI_ObjectControls"));
		Add<AndroidGUIObjectNameDisplayScript>(Make("GUIAndroid_ObjectNameDisplay"));

		// The Android GUITexture buttons, each a GUITexture with its script on one object.
		Button("AndroidGUI_IsolateRegionButton", typeof(AndroidGUIIsolateRegionButtonScript));
		// Each call creates the object, its GUITexture and the script, and fills the script's null
		// GUITexture fields with that texture.
		Button("AndroidGUI_IsolateGroupButton", typeof(AndroidGUIIsolateGroupButtonScript));
		Button("AndroidGUI_CycleObjectStateButton", typeof(AndroidCycleObjectStateButtonScript));
		Button("AndroidGUI_IncreaseRadiusButton", typeof(AndroidGUIIncreaseRadiusButtonScript));
		Button("AndroidGUI_DecreaseRadiusButton", typeof(AndroidGUIDecreaeRadiusButtonScript));
		Button("AndroidGUI_RotateLeftButton", typeof(AndroidGUIRotateLeftButtonScript));
		Button("AndroidGUI_RotateRightButton", typeof(AndroidGUIRotateRightButtonScript));
		Button("AndroidGUI_ZoomInButton", typeof(AndroidGUIZoomInButtonScript));
		Button("AndroidGUI_ZoomOutButton", typeof(AndroidGUIZoomOutButtonScript));
		Button("AndroidGUI_QuitButton", typeof(AndroidGUIQuitButtonScript));
		Button("AndroidGUI_ResetButton", typeof(AndroidGUIResetButtonScript));
		// The returned textures are kept so the two pan scripts can be cross-wired below.
		GUITexture panDown = Button("AndroidGUI_PanDownButton", typeof(AndroidGUIPanDownButtonScript));
		GUITexture panUp = Button("AndroidGUI_PanUpButton", typeof(AndroidGUIPanUpButtonScript));
		// Button has already set this GUITexture field to the up button's own texture, because it
		// was null; this line replaces it with the down button.
		panUp.GetComponent<AndroidGUIPanUpButtonScript>().PanDownButton = panDown;
		panUp.GetComponent<AndroidGUIPanUpButtonScript>().Mover = mover.transform;
		panDown.GetComponent<AndroidGUIPanDownButtonScript>().Mover = mover.transform;

		GameObject banner = Make("Android_GUIBanner");
		Add<Android_GUIBannerScript>(banner);
		var protection = Add<ProtectionSystemScript>(Make("ProtectionSystem"));
		protection.appName = "viewer.unity3d";
		protection.absoluteDomainName = "http://www.anatomy-vendor.example/viewer.html";
		protection.relativeDomainName = "viewer.html";
		Add<VersionScript>(Make("Version")).version_string = "v1.0 (Android)";

		GameObject root = Make("ROOT");
		// The quiz searches the body under this root, so it is wired before the body is built
		// beneath it.
		quiz.Root = root.transform;
		// The hierarchy's fallback to the Center target lists Center among its siblings.
		center.transform.parent = root.transform;
		// Runs after the materials are set, because BuildBody reads them through the Materials
		// component.
		BuildBody(root.transform, materials);

		// GetComponentsInChildren also returns components on child objects; the filter keeps only
		// those on o itself, so each script is filled once, when its own object is visited.
		foreach (GameObject o in Engine.Objects)
			foreach (Component c in o.GetComponentsInChildren<MonoBehaviour>().Where(c => c.gameObject == o))
				FillPlaceholders(c);
		// Runs last, after every object exists, so Settings keys can name any object built here.
		ApplySettings();
	}

	// A GUITexture button object, with its script when given; the script's GUITexture fields point at it.
	static GUITexture Button(string name, Type script)
	{
		GameObject o = Make(name);
		var texture = Add<GUITexture>(o);
		// The texture name is the object name with "AndroidGUI_" replaced by "t", e.g.
		// AndroidGUI_ZoomInButton gives tZoomInButton.
		texture.texture = new Texture2D(64, 64) { name = name.Replace("AndroidGUI_", "t") };
		if (script != null)
		{
			Component s = o.AddComponent(script);
			// Only fields still null after AddComponent are set, so a field the script filled
			// itself keeps its value.
			foreach (FieldInfo f in script.GetFields().Where(f => f.FieldType == typeof(GUITexture) && f.GetValue(s) == null))
				f.SetValue(s, texture);
		}
		return texture;
	}

	static void BuildBody(Transform root, Materials materials)
	{
		// Indexed by system index, one material per entry of SystemTags.
		Material[] systemMaterials = { materials.SkeletonMaterial, materials.MuscleMaterial, materials.NervousMaterial, materials.NervousMaterial,
			materials.NervousMaterial, materials.RespiratoryMaterial, materials.CirkulatoryMaterial, materials.NervousMaterial };
		// Keys are full paths with a leading slash, so rows sharing a group reuse it, and equal
		// names under different parents stay apart.
		var groups = new Dictionary<string, Transform>();
		foreach (object[] row in Body)
		{
			int system = (int)row[0];
			string path = SystemNames[system] + " System/" + row[1];
			Transform parent = root;
			string key = "";
			// For skeletal "Lower limb/Thigh" the keys are /Skeletal System, /Skeletal
			// System/Lower limb and /Skeletal System/Lower limb/Thigh. Each missing group is
			// created with tag "group" under the previous one.
			foreach (string name in path.Split('/'))
			{
				key += "/" + name;
				if (!groups.TryGetValue(key, out Transform group))
				{
					group = Make(name, "group", parent).transform;
					groups[key] = group;
				}
				parent = group;
			}
			// The part carries its system's tag, which is what TrackingControl's entries match on.
			GameObject part = Make((string)row[2], SystemTags[system], parent);
			// The body stands around the origin, facing the camera: the table's heights are from
			// the feet, its depths grow toward the front.
			Vector3 at = (Vector3)row[3];
			// Example: Frontal bone (0, 1.72, 0.06) is placed at (0, 0.82, -0.06).
			part.transform.position = new Vector3(at.x, at.y - 0.9f, -at.z);
			var renderer = Add<MeshRenderer>(part);
			renderer.size = (Vector3)row[4];
			// Only the part named Femur gets a second material, the cartilage one, after its
			// system's material.
			renderer.sharedMaterials = part.name == "Femur"
				? new[] { systemMaterials[system], materials.CartilageMaterial }
				: new[] { systemMaterials[system] };
			Add<Highlight>(part);
			// The nervous system is not downloaded: its parts are not shown and take no rays.
			if (system == 7)
			{
				renderer.enabled = false;
				part.layer = 2;
			}
		}
	}

	static Material NewMaterial(string name, string shader, Color color)
	{
		// Shader.Find looks the shader up by name; the material takes the given name and colour.
		return new Material(Shader.Find(shader)) { name = name, color = color };
	}

	static TextAsset LoadText(string field)
	{
		string file = Path.Combine(AppContext.BaseDirectory, "Data", field + ".txt");
		// A missing file yields a TextAsset with empty text instead of an error.
		return new TextAsset { name = field, text = File.Exists(file) ? File.ReadAllText(file) : "" };
	}

	// Every Texture2D field still empty gets a blank placeholder named after the field.
	static void FillPlaceholders(object target)
	{
		// Walks from the runtime type up to, but not including, MonoBehaviour. DeclaredOnly on
		// each level means each public field is checked once, including fields declared on
		// intermediate script base classes.
		for (Type t = target.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
				if (f.FieldType == typeof(Texture2D) && f.GetValue(target) == null)
					f.SetValue(target, new Texture2D(64, 64) { name = f.Name });
	}

	static void ApplySettings()
	{
		foreach (var setting in Settings)
		{
			// "Object.Component.field" splits into object name, component type name and field. For
			// example, "MainCamera.MainCamera.orbitSpeed" sets orbitSpeed on the MainCamera
			// component of the object named MainCamera. Fewer than three parts throws
			// IndexOutOfRangeException; parts after the third are ignored.
			string[] parts = setting.Key.Split('.');
			GameObject o = GameObject.Find(parts[0]);
			Component c = o == null ? null : o.GetComponent(parts[1]);
			// A missing object and a missing component give the same error.
			if (c == null) throw new ArgumentException("--set: no " + parts[0] + "." + parts[1]);
			SetField(c, parts[2], setting.Value);
		}
	}

	// Sets a field from its text form: a number, true/false or text.
	public static void SetField(object target, string field, string value)
	{
		// Includes non-public instance fields, but a private field declared on a base class is not
		// returned by GetField, so it reports "no field".
		FieldInfo f = target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (f == null) throw new ArgumentException("no field " + field + " on " + target.GetType().Name);
		// Strings are stored as given; other types go through Convert.ChangeType with the
		// invariant culture, so "0.5" always parses with a dot and "true" or "false" fill a bool.
		f.SetValue(target, f.FieldType == typeof(string) ? value : Convert.ChangeType(value, f.FieldType, CultureInfo.InvariantCulture));
	}
}
