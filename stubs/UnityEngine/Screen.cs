// Stand-in for the Unity engine: the screen size (800x600 unless the host sets it).
namespace UnityEngine
{
	public static class Screen
	{
		static int m_width = 800;
		static int m_height = 600;

		public static int width { get { return m_width; } set { m_width = value; } }
		public static int height { get { return m_height; } set { m_height = value; } }
		public static bool fullScreen { get; set; }
		public static float dpi { get { return 96f; } }
		public static bool showCursor { get; set; }
		public static bool lockCursor { get; set; }
		public static int sleepTimeout { get; set; }

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			m_width = width;
			m_height = height;
			fullScreen = fullscreen;
		}
	}
}
