// Stand-in for the Unity engine: the GUI event OnGUI is handling (Event.current).
namespace UnityEngine
{
	public enum EventType
	{
		KeyDown = 4,
		KeyUp = 5,
		Repaint = 7,
		Layout = 8
	}

	public sealed class Event
	{
		public EventType type;
		public KeyCode keyCode;

		static Event m_current = new Event();

		public static Event current { get { return m_current; } set { m_current = value ?? new Event(); } }

		public Event() { type = EventType.Layout; }
	}
}
