// Stand-in for the Unity engine: the running program (scene loads through builders the host registers).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
		static readonly List<string> sceneOrder = new List<string>();
		static string m_loadedLevelName = string.Empty;
		static int m_loadedLevel = -1;
		static bool loading;

		// Where the game's data lives; the host sets it.
		public static string dataPath = System.IO.Directory.GetCurrentDirectory();
		public static string persistentDataPath = System.IO.Directory.GetCurrentDirectory();
		public static string temporaryCachePath = System.IO.Path.GetTempPath();

		// Set by Quit; the host stops when it sees it.
		public static bool quitRequested { get; private set; }

		// The URLs OpenURL was asked to show, in order.
		public static readonly List<string> openedUrls = new List<string>();

		public static bool isPlaying { get { return true; } }
		public static bool isEditor { get { return false; } }
		public static bool isWebPlayer { get { return false; } }
		public static bool isLoadingLevel { get { return Engine.pendingLevel != null; } }
		public static bool runInBackground { get; set; }
		public static int targetFrameRate { get; set; }
		public static string unityVersion { get { return "3.5.7f6"; } }
		public static string version { get { return "1.0"; } }
		public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }
		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }

		public static string loadedLevelName { get { return m_loadedLevelName; } }
		public static int loadedLevel { get { return m_loadedLevel; } }
		public static int levelCount { get { return sceneOrder.Count; } }

		// The host registers what each scene holds: the builder creates the scene's objects.
		public static void RegisterScene(string name, Action builder)
		{
			if (!scenes.ContainsKey(name)) sceneOrder.Add(name);
			scenes[name] = builder;
		}

		// During a frame the load happens at the end of it; between frames at once.
		public static void LoadLevel(string name)
		{
			if (!scenes.ContainsKey(name))
			{
				Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been registered.");
				return;
			}
			if (Engine.InFrame || loading) Engine.pendingLevel = name;
			else DoLoadLevel(name);
		}

		public static void LoadLevel(int index)
		{
			if (index < 0 || index >= sceneOrder.Count)
			{
				Debug.LogError("Level " + index + " couldn't be loaded because it has not been registered.");
				return;
			}
			LoadLevel(sceneOrder[index]);
		}

		public static AsyncOperation LoadLevelAsync(string name)
		{
			LoadLevel(name);
			return new AsyncOperation();
		}

		// Everything not kept by DontDestroyOnLoad is destroyed, then the scene's builder runs.
		internal static void DoLoadLevel(string name)
		{
			loading = true;
			try
			{
				Action builder = scenes[name];
				Engine.DestroySceneObjects();
				Time.LevelLoaded();
				m_loadedLevelName = name;
				m_loadedLevel = sceneOrder.IndexOf(name);
				Engine.RunGuarded(builder, "scene " + name);
				foreach (GameObject go in Engine.LiveGameObjects())
				{
					foreach (Component c in go.m_components.ToArray())
					{
						MonoBehaviour mb = c as MonoBehaviour;
						if (mb != null && mb.m_awoken && !mb.m_destroyed) Messages.Send(mb, "OnLevelWasLoaded", m_loadedLevel);
					}
				}
			}
			finally
			{
				loading = false;
			}
			// A load asked for while this one was being built comes next (between frames only).
			if (!Engine.InFrame && Engine.pendingLevel != null)
			{
				string next = Engine.pendingLevel;
				Engine.pendingLevel = null;
				DoLoadLevel(next);
			}
		}

		public static void Quit()
		{
			quitRequested = true;
			Debug.Log("Application.Quit");
		}

		public static void OpenURL(string url)
		{
			openedUrls.Add(url);
			Debug.Log("Application.OpenURL: " + url);
		}

		public static void CaptureScreenshot(string filename)
		{
			Debug.Log("Application.CaptureScreenshot: " + filename);
		}

		public static void ExternalCall(string functionName, params object[] args) { }
		public static void ExternalEval(string script) { }
	}

	public enum SystemLanguage
	{
		English = 10,
		Unknown = 42
	}

	public enum NetworkReachability
	{
		NotReachable = 0,
		ReachableViaCarrierDataNetwork = 1,
		ReachableViaLocalAreaNetwork = 2
	}
}
