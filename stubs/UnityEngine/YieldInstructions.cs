// Stand-in for the Unity engine: things a coroutine can yield on.
using System.Collections;

namespace UnityEngine
{
	// A coroutine waiting on one of these resumes once keepWaiting turns false.
	public class YieldInstruction
	{
		public virtual bool keepWaiting { get { return false; } }
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// A started coroutine: yielding it waits until it has finished.
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal string methodName;
		internal System.Collections.Generic.List<IEnumerator> stack = new System.Collections.Generic.List<IEnumerator>();
		internal object waitingOn;
		internal float resumeTime;
		internal int lastStepFrame;
		internal bool done;

		internal Coroutine() { }

		public override bool keepWaiting { get { return !done; } }
	}

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }

		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public void Reset() { }
	}

	public class AsyncOperation : YieldInstruction
	{
	}
}
