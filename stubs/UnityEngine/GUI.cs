// Stand-in for the Unity engine: immediate-mode GUI (text fields take this frame's typed characters).
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
	// A text field drawn in the last frame (for the host's screen listing).
	public struct GUIFieldInfo
	{
		public Rect position;
		public string text;
		public bool password;
		public bool focused;
	}

	public static class GUI
	{
		static int pass;
		static int fieldIndex;
		static int focusedField;
		static int fieldsLastFrame;
		static readonly List<GUIFieldInfo> drawn = new List<GUIFieldInfo>();
		static readonly List<GUIFieldInfo> drawnLastFrame = new List<GUIFieldInfo>();

		public static Color color = Color.white;
		public static Color backgroundColor = Color.white;
		public static Color contentColor = Color.white;
		public static bool enabled = true;
		public static int depth;
		public static bool changed;

		// The text fields drawn in the last frame, in drawing order.
		public static List<GUIFieldInfo> GetDrawnFields() { return new List<GUIFieldInfo>(drawnLastFrame); }

		// One OnGUI pass for each key event of the frame, then a repaint pass.
		internal static void RunOnGUI(List<MonoBehaviour> behaviours)
		{
			List<MonoBehaviour> withGui = new List<MonoBehaviour>();
			foreach (MonoBehaviour mb in behaviours)
			{
				if (Messages.Find(mb.GetType(), "OnGUI", 0) != null) withGui.Add(mb);
			}
			List<Event> events = new List<Event>();
			foreach (KeyCode k in Input.KeysDown) events.Add(new Event { type = EventType.KeyDown, keyCode = k });
			foreach (KeyCode k in Input.KeysUp) events.Add(new Event { type = EventType.KeyUp, keyCode = k });
			events.Add(new Event { type = EventType.Repaint });
			drawn.Clear();
			if (focusedField >= fieldsLastFrame && fieldsLastFrame > 0) focusedField = 0;
			for (pass = 0; pass < events.Count; pass++)
			{
				fieldIndex = 0;
				Event.current = events[pass];
				foreach (MonoBehaviour mb in withGui)
				{
					if (mb.m_destroyed || !mb.enabled || mb.m_gameObject == null || mb.m_gameObject.m_destroyed || mb.m_gameObject.m_isPrefab || !mb.m_gameObject.activeInHierarchy || !mb.m_started) continue;
					Messages.Send(mb, "OnGUI", null);
				}
			}
			fieldsLastFrame = fieldIndex;
			drawnLastFrame.Clear();
			drawnLastFrame.AddRange(drawn);
			Event.current = new Event();
		}

		static Vector2 GuiMouse()
		{
			Vector3 m = Input.mousePosition;
			return new Vector2(m.x, Screen.height - m.y);
		}

		// Clicking a field gives it the keyboard; with none clicked the first field has it.
		static string EditField(Rect position, string text, int maxLength, bool password)
		{
			if (text == null) text = string.Empty;
			int id = fieldIndex++;
			if (pass == 0)
			{
				if (Input.GetMouseButtonDown(0) && position.Contains(GuiMouse())) focusedField = id;
				if (id == focusedField && enabled)
				{
					StringBuilder s = new StringBuilder(text);
					foreach (char c in Input.inputString)
					{
						if (c == '\b')
						{
							if (s.Length > 0) s.Length--;
						}
						else if (!char.IsControl(c))
						{
							if (maxLength < 0 || s.Length < maxLength) s.Append(c);
						}
					}
					if (s.ToString() != text) changed = true;
					text = s.ToString();
				}
				drawn.Add(new GUIFieldInfo { position = position, text = text, password = password, focused = id == focusedField });
			}
			return text;
		}

		public static string TextField(Rect position, string text) { return EditField(position, text, -1, false); }
		public static string TextField(Rect position, string text, int maxLength) { return EditField(position, text, maxLength, false); }
		public static string TextArea(Rect position, string text) { return EditField(position, text, -1, false); }
		public static string PasswordField(Rect position, string password, char maskChar) { return EditField(position, password, -1, true); }
		public static string PasswordField(Rect position, string password, char maskChar, int maxLength) { return EditField(position, password, maxLength, true); }

		// A button reports a click released inside it.
		public static bool Button(Rect position, string text)
		{
			return pass == 0 && enabled && Input.GetMouseButtonUp(0) && position.Contains(GuiMouse());
		}

		public static void Label(Rect position, string text) { }
		public static void Box(Rect position, string text) { }
		public static void DrawTexture(Rect position, Texture image) { }
		public static void FocusControl(string name) { }
		public static void SetNextControlName(string name) { }
	}
}
