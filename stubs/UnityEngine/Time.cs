// Stand-in for the Unity engine: game time, advanced by a fixed step each frame.
namespace UnityEngine
{
	public static class Time
	{
		// The fixed length of one frame.
		const float frameStep = 1f / 30f;

		static float m_time;
		static float m_levelLoadTime;

		public static float deltaTime { get { return frameStep; } }
		public static float time { get { return m_time; } }
		public static float timeSinceLevelLoad { get { return m_time - m_levelLoadTime; } }

		internal static void Advance()
		{
			m_time += deltaTime;
		}

		internal static void LevelLoaded() { m_levelLoadTime = m_time; }
	}
}
