// Stand-in for the Unity engine: immediate-mode GUI (text fields take this frame's typed characters).
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
	public static class GUI
	{
		static int pass;
		static int fieldIndex;
		static int focusedField;
		static int fieldsLastFrame;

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
			// Unity also sends a Layout event before each event and passes mouse events to OnGUI,
			// but neither happens here.
			events.Add(new Event { type = EventType.Repaint });
			if (focusedField >= fieldsLastFrame && fieldsLastFrame > 0) focusedField = 0;
			for (pass = 0; pass < events.Count; pass++)
			{
				fieldIndex = 0;
				Event.current = events[pass];
				foreach (MonoBehaviour mb in withGui)
				{
					if (mb.m_destroyed || !mb.enabled || mb.m_gameObject == null || mb.m_gameObject.m_destroyed || mb.m_gameObject.m_isPrefab || !mb.m_started) continue;
					Messages.Send(mb, "OnGUI", null);
				}
			}
			fieldsLastFrame = fieldIndex;
			Event.current = new Event();
		}

		static Vector2 GuiMouse()
		{
			Vector3 m = Input.mousePosition;
			return new Vector2(m.x, Screen.height - m.y);
		}

		// Clicking a field gives it the keyboard; with none clicked the first field has it.
		static string EditField(Rect position, string text)
		{
			if (text == null) text = string.Empty;
			int id = fieldIndex++;
			if (pass == 0)
			{
				if (Input.GetMouseButtonDown(0) && position.Contains(GuiMouse())) focusedField = id;
				if (id == focusedField)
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
							s.Append(c);
						}
					}
					text = s.ToString();
				}
			}
			return text;
		}

		public static string TextField(Rect position, string text) { return EditField(position, text); }
		public static string PasswordField(Rect position, string password, char maskChar) { return EditField(position, password); }
	}
}
