// Stand-in for the Unity engine: the player loop the host drives (frames, live objects, destroys, scene loads).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	// What the `screen` command needs of one text mesh.
	public struct ScreenText
	{
		public TextMesh textMesh;
		// The text as shown (rich-text tags left out).
		public string text;
		public Vector3 screenPosition;
		public bool rendererEnabled;
		public bool onScreen;
	}

	// What the `screen` command needs of one collider: its box on the main camera's screen.
	public struct ScreenCollider
	{
		public Collider collider;
		public Vector3 screenCentre;
		public Vector3 screenSize;
		public bool onScreen;
	}

	public static class Engine
	{
		static readonly List<GameObject> gameObjects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Component> tickers = new List<Component>();
		internal static readonly List<Camera> cameras = new List<Camera>();

		class PendingDestroy
		{
			public Object target;
			public float time;
		}

		static readonly List<PendingDestroy> pendingDestroys = new List<PendingDestroy>();
		static readonly Dictionary<string, Type> typeByName = new Dictionary<string, Type>(StringComparer.Ordinal);

		static bool inFrame;

		internal static bool buildingPrefab;
		internal static string pendingLevel;

		public static int frameCount { get; private set; }

		// Raised for every exception a message, coroutine or scene builder threw (after it was logged).
		public static event Action<Exception> ExceptionThrown;

		public static bool InFrame { get { return inFrame; } }

		// One frame of the player loop.
		public static void RunFrame()
		{
			inFrame = true;
			try
			{
				Input.BeginFrame();
				MouseEvents.Process();
				RunStarts();
				// This loop sends no FixedUpdate, which Unity's player loop does.
				foreach (MonoBehaviour mb in behaviours.ToArray())
				{
					if (Runs(mb) && mb.m_started) SendIfHas(mb, "Update");
				}
				Coroutines.Resume();
				foreach (MonoBehaviour mb in behaviours.ToArray())
				{
					if (Runs(mb) && mb.m_started) SendIfHas(mb, "LateUpdate");
				}
				foreach (Component c in tickers.ToArray())
				{
					if (!c.m_destroyed && !c.m_gameObject.m_isPrefab) ((ITicker)c).Tick(Time.deltaTime);
				}
				RunCameraMessages();
				GUI.RunOnGUI(behaviours);
				ProcessDestroys(false);
				if (pendingLevel != null)
				{
					string level = pendingLevel;
					pendingLevel = null;
					Application.DoLoadLevel(level);
				}
			}
			finally
			{
				inFrame = false;
				Input.EndFrame();
				Time.Advance();
				frameCount++;
				Compact();
			}
		}

		public static void RunFrames(int count)
		{
			for (int i = 0; i < count; i++) RunFrame();
		}

		/// <summary>
		/// Unity also skips scripts on inactive objects, but objects here have no active state, so
		/// only enabled, destroyed and prefab are checked.
		/// </summary>
		static bool Runs(MonoBehaviour mb)
		{
			if (mb.m_destroyed || !mb.enabled) return false;
			GameObject go = mb.m_gameObject;
			return go != null && !go.m_destroyed && !go.m_isPrefab;
		}

		static void SendIfHas(MonoBehaviour mb, string message)
		{
			if (Messages.Find(mb.GetType(), message, 0) != null) Messages.Send(mb, message, null);
		}

		// Start runs once, before the component's first Update; new components added by Start get theirs too.
		static void RunStarts()
		{
			// Start waves stop after ten passes, so a script added in the last pass gets Start on
			// the next frame, still before its first Update, since Update needs m_started.
			for (int pass = 0; pass < 10; pass++)
			{
				bool any = false;
				foreach (MonoBehaviour mb in behaviours.ToArray())
				{
					if (mb.m_started || !mb.m_awoken || !Runs(mb)) continue;
					mb.m_started = true;
					any = true;
					SendIfHas(mb, "Start");
				}
				if (!any) break;
			}
		}

		static void RunCameraMessages()
		{
			foreach (MonoBehaviour mb in behaviours.ToArray())
			{
				// These go to every running script beside a Camera whether or not that camera
				// renders, while Unity sends them only for a camera that renders.
				if (!Runs(mb) || mb.m_gameObject.GetComponent<Camera>() == null) continue;
				SendIfHas(mb, "OnPreCull");
				SendIfHas(mb, "OnPreRender");
				SendIfHas(mb, "OnPostRender");
			}
		}

		internal static void RegisterGameObject(GameObject go)
		{
			if (!go.m_isPrefab) gameObjects.Add(go);
		}

		internal static void ComponentAdded(Component c)
		{
			if (c is ITicker) tickers.Add(c);
			if (c is Camera) cameras.Add((Camera)c);
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null) return;
			behaviours.Add(mb);
			if (!c.m_gameObject.m_isPrefab && !Cloner.cloning) Awaken(mb);
		}

		internal static void Awaken(MonoBehaviour mb)
		{
			if (mb.m_awoken || mb.m_destroyed) return;
			mb.m_awoken = true;
			SendIfHas(mb, "Awake");
			if (!mb.m_destroyed && mb.enabled) SendIfHas(mb, "OnEnable");
		}

		// A prefab hierarchy sits outside the scene: no messages, not found by Find.
		internal static void MarkPrefab(GameObject root)
		{
			root.m_isPrefab = true;
			gameObjects.Remove(root);
			for (int i = 0; i < root.m_transform.childCount; i++) MarkPrefab(root.m_transform.GetChild(i).gameObject);
		}

		internal static IEnumerable<GameObject> LiveGameObjects()
		{
			foreach (GameObject go in gameObjects.ToArray())
			{
				if (!go.m_destroyed && !go.m_isPrefab) yield return go;
			}
		}

		internal static GameObject FindGameObject(string name)
		{
			foreach (GameObject go in gameObjects)
			{
				if (!go.m_destroyed && !go.m_isPrefab && go.name == name) return go;
			}
			return null;
		}

		internal static bool TypeMatchesName(Type t, string name)
		{
			return t.Name == name || t.FullName == name;
		}

		// Looks in every loaded assembly; the game's global types and the engine's own.
		internal static Type FindComponentType(string className)
		{
			Type found;
			if (typeByName.TryGetValue(className, out found) && found != null) return found;
			found = null;
			foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] types;
				try { types = asm.GetTypes(); }
				catch (ReflectionTypeLoadException ex) { types = ex.Types; }
				foreach (Type t in types)
				{
					if (t == null || !typeof(Component).IsAssignableFrom(t)) continue;
					if (t.FullName == className || (t.Name == className && (found == null || t.Namespace == null)))
					{
						found = t;
					}
				}
				if (found != null && found.FullName == className) break;
			}
			if (found != null) typeByName[className] = found;
			return found;
		}

		internal static void QueueDestroy(Object obj, float delay)
		{
			if (obj.m_destroyQueued && delay <= 0f) return;
			if (delay <= 0f) obj.m_destroyQueued = true;
			PendingDestroy p = new PendingDestroy();
			p.target = obj;
			p.time = Time.time + delay;
			pendingDestroys.Add(p);
		}

		static void ProcessDestroys(bool all)
		{
			// After ten waves, destroys queued by OnDestroy at a deeper level wait for the next
			// frame.
			for (int pass = 0; pass < 10 && pendingDestroys.Count > 0; pass++)
			{
				List<PendingDestroy> due = new List<PendingDestroy>();
				foreach (PendingDestroy p in pendingDestroys)
				{
					if (p.time <= Time.time + 1E-04f) due.Add(p);
				}
				if (due.Count == 0) break;
				foreach (PendingDestroy p in due) pendingDestroys.Remove(p);
				foreach (PendingDestroy p in due)
				{
					if (!p.target.m_destroyed) DestroyNow(p.target);
				}
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.m_destroyed || obj.m_destroying) return;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				DestroyGameObject(go);
				return;
			}
			Component c = obj as Component;
			if (c != null)
			{
				if (c is Transform)
				{
					Debug.LogError("Destroying the Transform component is not allowed: destroy the GameObject instead.");
					c.m_destroyQueued = false;
					return;
				}
				c.m_destroying = true;
				SendDestroyMessages(c);
				c.m_destroyed = true;
				c.OnEngineDestroy();
				if ((object)c.m_gameObject != null) c.m_gameObject.m_components.Remove(c);
				return;
			}
			obj.m_destroyed = true;
			obj.OnEngineDestroy();
		}

		// The scripts hear OnDisable/OnDestroy while everything is still alive; then all of it goes.
		static void DestroyGameObject(GameObject go)
		{
			List<GameObject> all = new List<GameObject>();
			Collect(go, all);
			foreach (GameObject g in all) g.m_destroying = true;
			foreach (GameObject g in all)
			{
				foreach (Component c in g.m_components.ToArray())
				{
					if (c.m_destroyed || c.m_destroying) continue;
					c.m_destroying = true;
					SendDestroyMessages(c);
				}
			}
			foreach (GameObject g in all)
			{
				foreach (Component c in g.m_components)
				{
					c.m_destroyed = true;
					c.OnEngineDestroy();
				}
				g.m_destroyed = true;
			}
			go.m_transform.DetachFromParent();
		}

		static void Collect(GameObject go, List<GameObject> all)
		{
			if (go.m_destroyed) return;
			all.Add(go);
			foreach (Transform child in go.m_transform.m_children.ToArray()) Collect(child.m_gameObject, all);
		}

		static void SendDestroyMessages(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null) return;
			Coroutines.StopAll(mb);
			if (mb.m_awoken)
			{
				if (mb.enabled) SendIfHas(mb, "OnDisable");
				SendIfHas(mb, "OnDestroy");
			}
			Coroutines.StopAll(mb);
		}

		// Application.LoadLevel: everything not kept by DontDestroyOnLoad goes now.
		internal static void DestroySceneObjects()
		{
			foreach (GameObject go in gameObjects.ToArray())
			{
				if (go.m_destroyed || go.m_isPrefab) continue;
				if (go.m_transform.parent != null) continue;
				if (go.m_dontDestroyOnLoad) continue;
				if (!go.m_destroyed) DestroyGameObject(go);
			}
			pendingDestroys.RemoveAll(p => p.target.m_destroyed);
			Compact();
		}

		static void Compact()
		{
			gameObjects.RemoveAll(g => g.m_destroyed);
			behaviours.RemoveAll(b => b.m_destroyed);
			tickers.RemoveAll(c => c.m_destroyed);
			cameras.RemoveAll(c => c.m_destroyed);
		}

		// Logged with its stack; the frame goes on.
		internal static void ReportException(Exception ex, Object context, string where)
		{
			string who = ReferenceEquals(context, null) ? string.Empty : context.GetType().Name + ".";
			Debug.LogError("Exception in " + who + where + ": " + ex);
			Action<Exception> hook = ExceptionThrown;
			if (hook != null) hook(ex);
		}

		// Calls a host action (a scene builder) with the same error handling as messages.
		internal static void RunGuarded(Action action, string where)
		{
			try
			{
				action();
			}
			catch (Exception ex)
			{
				ReportException(ex, null, where);
			}
		}

		// The collider a click at this screen point reaches (the nearest along the main camera's ray).
		public static Collider ColliderAt(Vector3 screenPosition)
		{
			return MouseEvents.PickCollider(screenPosition);
		}

		// Every enabled collider of a live object, with its box on the main camera's screen.
		public static List<ScreenCollider> GetScreenColliders()
		{
			List<ScreenCollider> list = new List<ScreenCollider>();
			Camera cam = Camera.main;
			if (cam == null) return list;
			foreach (GameObject go in LiveGameObjects())
			{
				foreach (Component c in go.m_components.ToArray())
				{
					Collider collider = c as Collider;
					if (collider == null || collider.m_destroyed || !collider.enabled) continue;
					Bounds b = collider.bounds;
					Vector3 lo = cam.WorldToScreenPoint(b.min);
					Vector3 hi = cam.WorldToScreenPoint(b.max);
					ScreenCollider sc = new ScreenCollider();
					sc.collider = collider;
					sc.screenCentre = cam.WorldToScreenPoint(b.center);
					sc.screenSize = hi - lo;
					sc.onScreen = sc.screenCentre.x >= 0f && sc.screenCentre.x <= cam.pixelWidth && sc.screenCentre.y >= 0f && sc.screenCentre.y <= cam.pixelHeight;
					list.Add(sc);
				}
			}
			return list;
		}

		// Every live TextMesh, with where it shows on the main camera's screen.
		public static List<ScreenText> GetScreenTexts()
		{
			List<ScreenText> list = new List<ScreenText>();
			Camera cam = Camera.main;
			foreach (GameObject go in LiveGameObjects())
			{
				TextMesh tm = go.GetComponent<TextMesh>();
				if (tm == null) continue;
				ScreenText st = new ScreenText();
				st.textMesh = tm;
				st.text = tm.VisibleText();
				Renderer r = go.GetComponent<Renderer>();
				st.rendererEnabled = r != null && r.enabled;
				if (cam != null)
				{
					Bounds b = r != null ? r.bounds : new Bounds(go.transform.position, Vector3.zero);
					Vector3 topLeft = new Vector3(b.min.x, b.max.y, b.center.z);
					st.screenPosition = cam.WorldToScreenPoint(topLeft);
					Vector3 lo = cam.WorldToScreenPoint(b.min);
					Vector3 hi = cam.WorldToScreenPoint(b.max);
					float depth = b.center.z - cam.transform.position.z;
					st.onScreen = hi.x >= 0f && lo.x <= cam.pixelWidth && hi.y >= 0f && lo.y <= cam.pixelHeight
						&& depth >= cam.nearClipPlane && depth <= cam.farClipPlane;
				}
				list.Add(st);
			}
			return list;
		}
	}

	// Engine components that change by themselves each frame (particles).
	internal interface ITicker
	{
		void Tick(float deltaTime);
	}
}
