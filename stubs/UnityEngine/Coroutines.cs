// Stand-in for the Unity engine: runs coroutines after Update.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	internal static class Coroutines
	{
		static readonly List<Coroutine> running = new List<Coroutine>();

		// Runs to the first yield now; later steps come after Update.
		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			Coroutine co = new Coroutine();
			co.owner = owner;
			co.methodName = methodName;
			co.stack.Add(routine);
			running.Add(co);
			Step(co);
			return co;
		}

		static bool OwnerGone(Coroutine co)
		{
			return co.owner.m_destroyed || co.owner.m_gameObject == null || co.owner.m_gameObject.m_destroyed;
		}

		static bool StillWaiting(Coroutine co)
		{
			object w = co.waitingOn;
			if (w == null) return false;
			if (w is WaitForSeconds) return Time.time < co.resumeTime;
			if (w is WWW) return !((WWW)w).isDone;
			if (w is YieldInstruction) return ((YieldInstruction)w).keepWaiting;
			return false;
		}

		// Advances the coroutine until it yields something that waits, or it ends.
		static void Step(Coroutine co)
		{
			co.lastStepFrame = Engine.frameCount;
			co.waitingOn = null;
			while (co.stack.Count > 0)
			{
				IEnumerator top = co.stack[co.stack.Count - 1];
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception ex)
				{
					Engine.ReportException(ex, co.owner, co.methodName ?? "coroutine");
					Finish(co);
					return;
				}
				if (co.done) return;
				if (!more)
				{
					co.stack.RemoveAt(co.stack.Count - 1);
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator)
				{
					co.stack.Add((IEnumerator)y);
					continue;
				}
				if (y is WaitForSeconds) co.resumeTime = Time.time + ((WaitForSeconds)y).seconds;
				co.waitingOn = y;
				return;
			}
			Finish(co);
		}

		static void Finish(Coroutine co)
		{
			co.done = true;
			co.stack.Clear();
			running.Remove(co);
		}

		// Once a frame, after Update.
		internal static void Resume()
		{
			int frame = Engine.frameCount;
			foreach (Coroutine co in running.ToArray())
			{
				if (co.done) continue;
				if (OwnerGone(co)) { Finish(co); continue; }
				if (co.lastStepFrame == frame) continue;
				if (co.owner.m_gameObject.m_isPrefab) continue;
				if (StillWaiting(co)) continue;
				Step(co);
			}
		}

		internal static void StopAll(MonoBehaviour owner)
		{
			foreach (Coroutine co in running.ToArray())
			{
				if (ReferenceEquals(co.owner, owner)) Finish(co);
			}
		}
	}
}
