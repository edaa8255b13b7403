// The start: does what the engine's player and the scene files did. It registers the scene builders
// (each creates what its scene file held) and the prefabs, loads "StartupScene", and runs the
// commands of a script. It holds no game rule: everything shown comes from the game's code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

public static class GameHost
{
	public static TextWriter Out = Console.Out;

	static bool registered;
	static Assembly game;

	// Registers everything once, then loads the startup scene, as a fresh start of the program does:
	// a carrier left from an earlier start (in the tests) goes first.
	public static void Start()
	{
		GameObject leftover = GameObject.Find("InfoCarrier");
		if (leftover != null)
		{
			leftover.name = "InfoCarrier (left over)";
			UnityEngine.Object.Destroy(leftover);
		}
		if (!registered)
		{
			registered = true;
			game = Assembly.Load("Game");
			Screen.width = 800;
			Screen.height = 600;
			Application.dataPath = Directory.GetCurrentDirectory();
			Engine.ExceptionThrown += (_ex) => Out.WriteLine("crash: " + _ex.GetType().Name + ": " + _ex.Message);
			RegisterPrefabs();
			Application.RegisterScene("StartupScene", () => BuildScene("StartupManager", true));
			Application.RegisterScene("KingdomScene", () => BuildScene("KingdomManager", false));
			Application.RegisterScene("GameplayScene", () => BuildScene("GameManager", false));
			Application.RegisterScene("ScoringScene", () => BuildScene("ScoreScreenManager", false));
			Application.RegisterScene("UpsellScene", () => BuildScene("UpsellPanel", false));
		}
		Application.LoadLevel("StartupScene");
	}

	// Runs one command; false once the script asks to quit or the game has quit.
	public static bool Execute(string _line)
	{
		string[] parts = _line.Trim().Split(new[] { ' ' }, 2);
		string rest = parts.Length > 1 ? parts[1] : string.Empty;
		switch (parts[0])
		{
			case "frames":
				Engine.RunFrames(int.Parse(rest));
				break;
			case "click":
			case "rclick":
				string[] xy = rest.Split(' ');
				Click(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture), parts[0] == "click" ? 0 : 1);
				break;
			case "move":
				string[] at = rest.Split(' ');
				Input.SetMousePosition(float.Parse(at[0], CultureInfo.InvariantCulture), float.Parse(at[1], CultureInfo.InvariantCulture));
				Engine.RunFrame();
				break;
			case "drag":
				float[] ends = Array.ConvertAll(rest.Split(' '), (_s) => float.Parse(_s, CultureInfo.InvariantCulture));
				Drag(ends[0], ends[1], ends[2], ends[3]);
				break;
			case "press":
				Press(rest);
				break;
			case "type":
				Input.AddTypedText(rest);
				Engine.RunFrame();
				break;
			case "key":
				KeyCode key;
				if (!Enum.TryParse(rest, out key))
				{
					Out.WriteLine("key: no KeyCode named '" + rest + "'");
					break;
				}
				Input.SetKey(key, true);
				Engine.RunFrame();
				Input.SetKey(key, false);
				Engine.RunFrame();
				break;
			case "screen":
				foreach (string text in ScreenLines())
				{
					Out.WriteLine(text);
				}
				break;
			case "quit":
				return false;
		}
		return !Application.quitRequested;
	}

	// Moves the mouse there, presses, runs a frame, releases, runs a frame.
	public static void Click(float _x, float _y, int _button)
	{
		Input.SetMousePosition(_x, _y);
		Engine.RunFrame();
		Input.SetMouseButton(_button, true);
		Engine.RunFrame();
		Input.SetMouseButton(_button, false);
		Engine.RunFrame();
	}

	// Presses at the first point, moves to the second over a few frames, releases there.
	public static void Drag(float _x1, float _y1, float _x2, float _y2)
	{
		Input.SetMousePosition(_x1, _y1);
		Engine.RunFrame();
		Input.SetMouseButton(0, true);
		Engine.RunFrame();
		for (int i = 1; i <= 5; i++)
		{
			Input.SetMousePosition(_x1 + (_x2 - _x1) * i / 5f, _y1 + (_y2 - _y1) * i / 5f);
			Engine.RunFrame();
		}
		Input.SetMouseButton(0, false);
		Engine.RunFrame();
	}

	// Clicks the centre of the visible text that shows _text: the topmost collider there gets it.
	public static bool Press(string _text)
	{
		foreach (ScreenText st in VisibleTexts())
		{
			if (Label(st.text) == _text)
			{
				Vector3 centre = TextCentre(st);
				Click(centre.x, centre.y, 0);
				return true;
			}
		}
		Out.WriteLine("press: no visible text '" + _text + "'");
		return false;
	}

	// The scene's name, then each visible text with its screen position, then each collider on
	// screen that a click at its centre reaches and no press of its own text does, with that centre
	// and its tooltip.
	public static List<string> ScreenLines()
	{
		List<string> lines = new List<string>();
		lines.Add("scene: " + Application.loadedLevelName);
		HashSet<Collider> pressed = new HashSet<Collider>();
		foreach (ScreenText st in VisibleTexts())
		{
			lines.Add(string.Format(CultureInfo.InvariantCulture, "{0} @ {1:0},{2:0}", Label(st.text), st.screenPosition.x, st.screenPosition.y));
			// A press reaches the button under the text's centre; it is that button's own text when it
			// lies within the button (a text over another button, as a building's name under a class
			// choice, leaves that button to be listed).
			Collider under = Engine.ColliderAt(TextCentre(st));
			Component button = under == null ? null : Button(under.transform);
			if (under != null && (button == null || st.textMesh.transform.IsChildOf(button.transform)))
			{
				pressed.Add(under);
			}
		}
		List<ScreenCollider> colliders = Engine.GetScreenColliders();
		colliders.Sort((_a, _b) => _a.screenCentre.y != _b.screenCentre.y ? _b.screenCentre.y.CompareTo(_a.screenCentre.y) : _a.screenCentre.x.CompareTo(_b.screenCentre.x));
		foreach (ScreenCollider sc in colliders)
		{
			if (sc.onScreen && !pressed.Contains(sc.collider) && Engine.ColliderAt(sc.screenCentre) == sc.collider)
			{
				string tip = ToolTip(sc.collider.transform);
				lines.Add(string.Format(CultureInfo.InvariantCulture, "(no text, {0:0}x{1:0}) @ {2:0},{3:0}{4}", sc.screenSize.x, sc.screenSize.y,
					sc.screenCentre.x, sc.screenCentre.y, tip.Length > 0 ? " tooltip: " + Label(tip) : string.Empty));
			}
		}
		return lines;
	}

	static Vector3 TextCentre(ScreenText _text)
	{
		return Camera.main.WorldToScreenPoint(_text.textMesh.GetComponent<Renderer>().bounds.center);
	}

	// The tooltip of the button the object belongs to.
	static string ToolTip(Transform _at)
	{
		Component button = Button(_at);
		return button == null ? string.Empty : (string)button.GetType().GetProperty("ToolTip", BindingFlags.Public | BindingFlags.Instance).GetValue(button) ?? string.Empty;
	}

	// The button an object belongs to: the nearest component, on the object or above it, with a
	// public ToolTip text (the game's ButtonBase).
	static Component Button(Transform _at)
	{
		for (Transform t = _at; t != null; t = t.parent)
		{
			foreach (Component c in t.gameObject.GetComponents(typeof(Component)))
			{
				PropertyInfo tip = c.GetType().GetProperty("ToolTip", BindingFlags.Public | BindingFlags.Instance);
				if (tip != null && tip.PropertyType == typeof(string))
				{
					return c;
				}
			}
		}
		return null;
	}

	static IEnumerable<ScreenText> VisibleTexts()
	{
		List<ScreenText> texts = Engine.GetScreenTexts();
		texts.Sort((_a, _b) => _a.screenPosition.y != _b.screenPosition.y ? _b.screenPosition.y.CompareTo(_a.screenPosition.y) : _a.screenPosition.x.CompareTo(_b.screenPosition.x));
		foreach (ScreenText st in texts)
		{
			if (st.rendererEnabled && st.onScreen && Plain(st.text).Trim().Length > 0)
			{
				yield return st;
			}
		}
	}

	// A text as screen prints it: a line break shows as " | ".
	static string Label(string _text)
	{
		return Plain(_text).Replace("\n", " | ");
	}

	static string Plain(string _text)
	{
		return Regex.Replace(_text ?? string.Empty, "<[^>]*>", string.Empty).Trim();
	}

	// What each scene file held: the camera, the InfoCarrier (startup only), the preloader and the root.
	static void BuildScene(string _root, bool _startup)
	{
		GameObject cameraObject = new GameObject("Main Camera");
		Camera camera = cameraObject.AddComponent<Camera>();
		camera.orthographic = true;
		camera.orthographicSize = 10f;
		cameraObject.transform.position = new Vector3(13.34f, 9.97f, -20f);
		if (_startup && GameObject.Find("InfoCarrier") == null)
		{
			GameObject infoCarrier = new GameObject("InfoCarrier");
			Add(infoCarrier, "InfoCarrier");
		}
		BuildPreloader();
		GameObject root = new GameObject(_root);
		Add(root, _root);
		if (_startup)
		{
			string[,] panels = { { "ChooseProfilePanel", "StartupChooseProfilePanel" }, { "CompareSavesPanel", "StartupCompareSavesPanel" },
				{ "DeleteProfilePanel", "StartupDeleteProfilePanel" }, { "ErrorPanel", "StartupErrorPanel" }, { "ViewProfilePanel", "StartupViewProfilePanel" } };
			for (int i = 0; i < panels.GetLength(0); i++)
			{
				Add(new GameObject(panels[i, 0]), panels[i, 1]);
			}
		}
	}

	// The ResourcePreloader and the prefabs it holds.
	static void BuildPreloader()
	{
		GameObject preloaderObject = new GameObject("ResourcePreloader");
		Component preloader = Add(preloaderObject, "ResourcePreloader");
		if (preloader == null)
		{
			return;
		}
		Set(preloader, "DDGameObjectPrefab", Prefab("DDGameObject"));
		Set(preloader, "DeathPanelPrefab", Prefab("DeathPanel", "BoxCollider"));
		Set(preloader, "GhostButtonPrefab", Prefab("GhostButton", "ButtonAttach", "MeshCollider"));
		FieldInfo animField = preloader.GetType().GetField("animPrefabs");
		object anims = animField.GetValue(preloader) ?? Activator.CreateInstance(animField.FieldType);
		Set(anims, "animBase", Prefab("AnimBase"));
		Set(anims, "animColor", Prefab("AnimColor"));
		Set(anims, "animGeneral", Prefab("AnimGeneral", "MeshFilter", "MeshRenderer", "TrailRenderer"));
		Set(anims, "animGib", Prefab("AnimGib", "MeshFilter", "MeshRenderer"));
		Set(anims, "animParticles", Prefab("AnimParticles", "EllipsoidParticleEmitter", "ParticleAnimator", "ParticleRenderer"));
		Set(anims, "animParticlesMesh", Prefab("AnimParticlesMesh", "MeshFilter", "MeshParticleEmitter", "ParticleAnimator", "ParticleRenderer"));
		animField.SetValue(preloader, anims);
	}

	static void RegisterPrefabs()
	{
		Resources.RegisterPrefab("prefabs/SpritePrefab", () => Prefab("SpriteBase", "MeshFilter", "MeshRenderer"));
		Resources.RegisterPrefab("prefabs/TextMeshPrefab", () => Prefab("TextMeshBase", "TextMesh", "MeshRenderer"));
	}

	// A prefab object with the named components (engine or game); a renderer gets a material.
	static GameObject Prefab(params string[] _components)
	{
		return Resources.BuildPrefab(() =>
		{
			GameObject prefab = new GameObject(_components[0] + "Prefab");
			foreach (string component in _components)
			{
				Component added = Add(prefab, component);
				if (added is Renderer)
				{
					((Renderer)added).sharedMaterial = new Material(Shader.Find("Custom/Unlit/AlphaSelfIllum"));
				}
			}
			return prefab;
		});
	}

	// Adds a component by name; when neither the game nor the engine has a type of that name, says
	// so and adds nothing.
	static Component Add(GameObject _object, string _type)
	{
		if (game.GetType(_type) == null && typeof(GameObject).Assembly.GetType("UnityEngine." + _type) == null)
		{
			Out.WriteLine("no component type named " + _type);
			return null;
		}
		return _object.AddComponent(_type);
	}

	static void Set(object _target, string _field, object _value)
	{
		_target.GetType().GetField(_field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).SetValue(_target, _value);
	}
}
