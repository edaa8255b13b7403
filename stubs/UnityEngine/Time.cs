// Stand-in for the Unity engine: game time, advanced by a fixed step each frame.
namespace UnityEngine
{
	public static class Time
	{
		// The fixed length of one frame; the host may change it.
		public static float frameStep = 1f / 30f;

		static float m_time;
		static float m_levelLoadTime;
		static float m_realtime;
		static float m_timeScale = 1f;

		public static float deltaTime { get { return frameStep * m_timeScale; } }
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float unscaledDeltaTime { get { return frameStep; } }
		public static float fixedDeltaTime { get { return 0.02f; } set { } }
		public static float time { get { return m_time; } }
		public static float unscaledTime { get { return m_realtime; } }
		public static float timeSinceLevelLoad { get { return m_time - m_levelLoadTime; } }
		public static float realtimeSinceStartup { get { return m_realtime; } }
		public static float timeScale { get { return m_timeScale; } set { m_timeScale = value; } }
		public static int frameCount { get { return Engine.frameCount; } }

		internal static void Advance()
		{
			m_time += deltaTime;
			m_realtime += frameStep;
		}

		internal static void LevelLoaded() { m_levelLoadTime = m_time; }
	}
}
