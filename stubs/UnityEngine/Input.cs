// Stand-in for the Unity engine: mouse and keyboard state, set by the host for each frame.
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
	public static class Input
	{
		static Vector3 m_mousePosition;
		static readonly bool[] mouseHeld = new bool[7];
		static readonly bool[] mouseWasHeld = new bool[7];
		static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> keysWereHeld = new HashSet<KeyCode>();
		static readonly StringBuilder typed = new StringBuilder();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static string m_inputString = string.Empty;
		static readonly List<KeyCode> keysUpThisFrame = new List<KeyCode>();
		static readonly List<KeyCode> keysDownThisFrame = new List<KeyCode>();

		// ---- Host side: set before RunFrame ----

		// Screen pixels, origin bottom-left.
		public static void SetMousePosition(float x, float y) { m_mousePosition = new Vector3(x, y, 0f); }

		// 0 left, 1 right, 2 middle; held until released.
		public static void SetMouseButton(int button, bool held) { mouseHeld[button] = held; }

		// A key held until released; Down/Up follow from the change between frames.
		public static void SetKey(KeyCode key, bool held)
		{
			if (held) keysHeld.Add(key);
			else keysHeld.Remove(key);
		}

		// Characters typed for the next frame (Input.inputString and GUI text fields).
		public static void AddTypedText(string text) { typed.Append(text); }

		// An axis value (e.g. "Mouse ScrollWheel") for the next frame only.
		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }

		// ---- Game side ----

		public static Vector3 mousePosition { get { return m_mousePosition; } }

		public static bool GetMouseButton(int button) { return mouseHeld[button]; }
		public static bool GetMouseButtonDown(int button) { return mouseHeld[button] && !mouseWasHeld[button]; }
		public static bool GetMouseButtonUp(int button) { return !mouseHeld[button] && mouseWasHeld[button]; }

		public static bool GetKey(KeyCode key) { return keysHeld.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return keysHeld.Contains(key) && !keysWereHeld.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return !keysHeld.Contains(key) && keysWereHeld.Contains(key); }

		public static bool anyKey
		{
			get
			{
				if (keysHeld.Count > 0 || m_inputString.Length > 0) return true;
				foreach (bool b in mouseHeld) if (b) return true;
				return false;
			}
		}

		public static bool anyKeyDown
		{
			get
			{
				if (keysDownThisFrame.Count > 0 || m_inputString.Length > 0) return true;
				for (int i = 0; i < mouseHeld.Length; i++) if (GetMouseButtonDown(i)) return true;
				return false;
			}
		}

		public static string inputString { get { return m_inputString; } }

		public static float GetAxis(string axisName)
		{
			float v;
			return axes.TryGetValue(axisName, out v) ? v : 0f;
		}

		internal static IList<KeyCode> KeysUp { get { return keysUpThisFrame; } }
		internal static IList<KeyCode> KeysDown { get { return keysDownThisFrame; } }

		// The frame's typed text: what the host typed plus Backspace/Return as characters.
		internal static void BeginFrame()
		{
			keysUpThisFrame.Clear();
			keysDownThisFrame.Clear();
			foreach (KeyCode k in keysWereHeld) if (!keysHeld.Contains(k)) keysUpThisFrame.Add(k);
			foreach (KeyCode k in keysHeld) if (!keysWereHeld.Contains(k)) keysDownThisFrame.Add(k);
			StringBuilder s = new StringBuilder();
			foreach (KeyCode k in keysDownThisFrame)
			{
				if (k == KeyCode.Backspace) s.Append('\b');
				else if (k == KeyCode.Return || k == KeyCode.KeypadEnter) s.Append('\n');
			}
			s.Append(typed);
			typed.Clear();
			m_inputString = s.ToString();
		}

		internal static void EndFrame()
		{
			for (int i = 0; i < mouseHeld.Length; i++) mouseWasHeld[i] = mouseHeld[i];
			keysWereHeld.Clear();
			foreach (KeyCode k in keysHeld) keysWereHeld.Add(k);
			m_inputString = string.Empty;
			axes.Clear();
		}
	}
}
