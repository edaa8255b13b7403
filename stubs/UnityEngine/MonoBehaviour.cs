// Stand-in for the Unity engine: base of the game's scripts (messages and coroutines).
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool m_awoken;
		internal bool m_started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine == null) return null;
			return Coroutines.Start(this, routine, null);
		}
		public void StopAllCoroutines() { Coroutines.StopAll(this); }
	}
}
