// Stand-in for the Unity engine: Resources.Load (text files from the Resources folder, blank art placeholders,
// prefabs the host registered).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace UnityEngine
{
	public static class Resources
	{
		static string m_root;
		static bool rootSearched;
		static Dictionary<string, string> files;
		static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		static readonly string[] textExtensions = { ".txt", ".bytes", ".xml", ".json", ".csv", ".tsv", ".htm", ".html", ".yaml", ".fnt" };

		// The game's Resources folder; by default `src/Resources` found from the current directory upward.
		public static string root
		{
			get
			{
				if (m_root == null && !rootSearched)
				{
					rootSearched = true;
					for (DirectoryInfo d = new DirectoryInfo(Directory.GetCurrentDirectory()); d != null; d = d.Parent)
					{
						string candidate = Path.Combine(d.FullName, "src", "Resources");
						if (Directory.Exists(candidate)) { m_root = candidate; break; }
					}
				}
				return m_root;
			}
		}

		static string Key(string path)
		{
			return path.Replace('\\', '/').Trim('/').ToLowerInvariant();
		}

		// A prefab for Resources.Load(path): kept out of the scene, copied by Instantiate.
		public static void RegisterPrefab(string path, GameObject prefab)
		{
			Engine.MarkPrefab(prefab);
			prefabs[Key(path)] = prefab;
		}

		// Builds a prefab: objects made inside the builder stay out of the scene and get no Awake.
		public static GameObject RegisterPrefab(string path, Func<GameObject> builder)
		{
			GameObject prefab = BuildPrefab(builder);
			RegisterPrefab(path, prefab);
			return prefab;
		}

		// Builds objects outside the scene (no Awake, no messages) for use as prefabs.
		public static GameObject BuildPrefab(Func<GameObject> builder)
		{
			bool was = Engine.buildingPrefab;
			Engine.buildingPrefab = true;
			try
			{
				GameObject prefab = builder();
				Engine.MarkPrefab(prefab);
				return prefab;
			}
			finally
			{
				Engine.buildingPrefab = was;
			}
		}

		static void IndexFiles()
		{
			files = new Dictionary<string, string>();
			string r = root;
			if (r == null || !Directory.Exists(r)) return;
			foreach (string f in Directory.GetFiles(r, "*", SearchOption.AllDirectories))
			{
				string ext = Path.GetExtension(f).ToLowerInvariant();
				if (Array.IndexOf(textExtensions, ext) < 0) continue;
				string rel = Path.GetRelativePath(r, f);
				string key = Key(rel.Substring(0, rel.Length - ext.Length));
				if (!files.ContainsKey(key)) files[key] = f;
			}
		}

		static string FindTextFile(string key)
		{
			if (files == null) IndexFiles();
			string f;
			if (files.TryGetValue(key, out f) && File.Exists(f)) return f;
			IndexFiles();
			return files.TryGetValue(key, out f) ? f : null;
		}

		public static Object Load(string path) { return Load(path, null); }

		// Case-insensitive. Prefabs first, then text files, then a blank placeholder for the folder's kind.
		public static Object Load(string path, Type systemTypeInstance)
		{
			if (path == null) return null;
			string key = Key(path);
			GameObject prefab;
			if (prefabs.TryGetValue(key, out prefab) && !prefab.m_destroyed)
			{
				if (systemTypeInstance == null || systemTypeInstance.IsInstanceOfType(prefab)) return prefab;
				if (typeof(Component).IsAssignableFrom(systemTypeInstance)) return prefab.GetComponent(systemTypeInstance);
			}
			Object cached;
			if (loaded.TryGetValue(key, out cached) && !cached.m_destroyed
				&& (systemTypeInstance == null || systemTypeInstance.IsInstanceOfType(cached)))
			{
				return cached;
			}
			Object asset = Create(path, key, systemTypeInstance);
			if (asset != null) loaded[key] = asset;
			return asset;
		}

		static Object Create(string path, string key, Type type)
		{
			string fileName = key.Substring(key.LastIndexOf('/') + 1);
			string shownName = path.Replace('\\', '/');
			shownName = shownName.Substring(shownName.LastIndexOf('/') + 1);
			bool anyType = type == null || type == typeof(Object);
			if (anyType || type.IsAssignableFrom(typeof(TextAsset)))
			{
				string file = FindTextFile(key);
				if (file != null) return new TextAsset(shownName, File.ReadAllBytes(file));
				if (!anyType) return null;
			}
			string folders = key.Contains("/") ? key.Substring(0, key.LastIndexOf('/')) : string.Empty;
			if (IsKind(type, typeof(Texture2D)) || (anyType && folders.Contains("texture")))
			{
				int w = 256, h = 256;
				Match m = Regex.Match(fileName, @"(\d+)\s*x\s*(\d+)");
				if (m.Success)
				{
					w = int.Parse(m.Groups[1].Value);
					h = int.Parse(m.Groups[2].Value);
				}
				Texture2D tex = new Texture2D(w, h);
				tex.name = shownName;
				return tex;
			}
			if (IsKind(type, typeof(Font)) || (anyType && folders.Contains("font")))
			{
				return new Font(shownName);
			}
			if (IsKind(type, typeof(AnimationClip)) || (anyType && folders.Contains("animationclip")))
			{
				AnimationClip clip = new AnimationClip();
				clip.name = shownName;
				return clip;
			}
			if (IsKind(type, typeof(AudioClip)) || (anyType && (folders.Contains("sound") || folders.Contains("music") || folders.Contains("sfx") || folders.Contains("audio"))))
			{
				AudioClip clip = new AudioClip();
				clip.name = shownName;
				return clip;
			}
			return null;
		}

		static bool IsKind(Type asked, Type kind)
		{
			return asked != null && asked != typeof(Object) && asked.IsAssignableFrom(kind);
		}

		// As in the engine, the asset object stays valid and is loaded again when next used: a blank
		// placeholder has nothing to free, so it stays as it is.
		public static void UnloadAsset(Object assetToUnload)
		{
		}

		public static AsyncOperation UnloadUnusedAssets()
		{
			foreach (KeyValuePair<string, Object> kv in new List<KeyValuePair<string, Object>>(loaded))
			{
				if (kv.Value.m_destroyed) loaded.Remove(kv.Key);
			}
			return new AsyncOperation();
		}
	}
}
