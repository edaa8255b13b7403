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

		// Set by Quit; the host stops when it sees it.
		public static bool quitRequested { get; private set; }

		public static string loadedLevelName { get { return m_loadedLevelName; } }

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
			Debug.Log("Application.OpenURL: " + url);
		}
	}
}
