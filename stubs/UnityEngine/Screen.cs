// Stand-in for the Unity engine: the screen size (800x600 unless the host sets it).
namespace UnityEngine
{
	public static class Screen
	{
		static int m_width = 800;
		static int m_height = 600;

		public static int width { get { return m_width; } set { m_width = value; } }
		public static int height { get { return m_height; } set { m_height = value; } }
	}
}
