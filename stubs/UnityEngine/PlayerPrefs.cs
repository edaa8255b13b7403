// Stand-in for the Unity engine: small key/value store kept in a file (`.playerprefs` in the folder set).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public class PlayerPrefsException : Exception
	{
		public PlayerPrefsException(string error) : base(error) { }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;

		// `.playerprefs` in the current directory.
		static string filePath { get { return Path.Combine(Directory.GetCurrentDirectory(), ".playerprefs"); } }

		// One entry a line: key, tab, kind letter (s, i, f), tab, value with \\, \t and \n escaped.
		static Dictionary<string, string> Values()
		{
			if (values != null) return values;
			values = new Dictionary<string, string>();
			if (File.Exists(filePath))
			{
				foreach (string line in File.ReadAllLines(filePath))
				{
					int tab = line.IndexOf('\t');
					if (tab < 0) continue;
					values[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
				}
			}
			return values;
		}

		static string Escape(string s)
		{
			return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		}

		static string Unescape(string s)
		{
			StringBuilder b = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c == '\\' && i + 1 < s.Length)
				{
					char n = s[++i];
					b.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
				}
				else b.Append(c);
			}
			return b.ToString();
		}

		static void Set(string key, string kindAndValue)
		{
			Values()[key] = kindAndValue;
			// Every set and every delete rewrites the whole file at once, whereas Unity keeps
			// changes in memory until Save is called or the application quits.
			Save();
		}

		static string Get(string key, char kind)
		{
			string v;
			if (!Values().TryGetValue(key, out v) || v.Length < 2 || v[0] != kind) return null;
			return v.Substring(2);
		}

		public static void SetString(string key, string value) { Set(key, "s\t" + (value ?? string.Empty)); }
		public static void SetFloat(string key, float value) { Set(key, "f\t" + value.ToString("R", CultureInfo.InvariantCulture)); }

		public static string GetString(string key) { return Get(key, 's') ?? string.Empty; }

		public static float GetFloat(string key)
		{
			string v = Get(key, 'f');
			float r;
			return v != null && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out r) ? r : 0f;
		}

		public static bool HasKey(string key) { return Values().ContainsKey(key); }

		public static void DeleteKey(string key)
		{
			if (Values().Remove(key)) Save();
		}

		public static void Save()
		{
			if (values == null) return;
			try
			{
				StringBuilder b = new StringBuilder();
				foreach (KeyValuePair<string, string> kv in values)
				{
					b.Append(Escape(kv.Key)).Append('\t').Append(Escape(kv.Value)).Append('\n');
				}
				File.WriteAllText(filePath, b.ToString());
			}
			catch (IOException ex)
			{
				throw new PlayerPrefsException("Could not save preferences: " + ex.Message);
			}
			catch (UnauthorizedAccessException ex)
			{
				throw new PlayerPrefsException("Could not save preferences: " + ex.Message);
			}
		}
	}
}
