// Stand-in for the Unity engine: seeded random numbers.
namespace UnityEngine
{
	public static class Random
	{
		static int m_seed = System.Environment.TickCount;
		static System.Random rng = new System.Random(m_seed);

		public static int seed
		{
			get { return m_seed; }
			set { m_seed = value; rng = new System.Random(value); }
		}

		// The maximum is excluded (unless it equals the minimum).
		public static int Range(int min, int max)
		{
			if (max <= min) return min;
			return rng.Next(min, max);
		}

		// Both ends included.
		public static float Range(float min, float max)
		{
			return min + (float)(rng.Next() / (double)(int.MaxValue - 1)) * (max - min);
		}

		public static int RandomRange(int min, int max) { return Range(min, max); }
	}
}
