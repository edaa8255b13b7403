// Stand-in for the Unity engine: runs coroutines and Invoke calls after Update.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	internal static class Coroutines
	{
		static readonly List<Coroutine> running = new List<Coroutine>();

		class Invocation
		{
			public MonoBehaviour owner;
			public string methodName;
			public float time;
			public float repeat;
			public bool cancelled;
		}

		static readonly List<Invocation> invocations = new List<Invocation>();

		// Runs to the first yield now; later steps come after Update.
		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			Coroutine co = new Coroutine();
			co.owner = owner;
			co.methodName = methodName;
			co.routine = routine;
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
				if (co.owner.m_gameObject.m_isPrefab || !co.owner.m_gameObject.activeInHierarchy) continue;
				if (StillWaiting(co)) continue;
				Step(co);
			}

			foreach (Invocation inv in invocations.ToArray())
			{
				if (inv.cancelled) continue;
				if (inv.owner.m_destroyed || inv.owner.m_gameObject == null || inv.owner.m_gameObject.m_destroyed) { invocations.Remove(inv); continue; }
				if (Time.time < inv.time) continue;
				if (inv.repeat > 0f) inv.time += inv.repeat;
				else invocations.Remove(inv);
				Messages.Send(inv.owner, inv.methodName, null);
			}
		}

		internal static void Stop(Coroutine co)
		{
			if (co != null && !co.done) Finish(co);
		}

		internal static void StopAll(MonoBehaviour owner)
		{
			foreach (Coroutine co in running.ToArray())
			{
				if (ReferenceEquals(co.owner, owner)) Finish(co);
			}
		}

		internal static void StopByName(MonoBehaviour owner, string methodName)
		{
			foreach (Coroutine co in running.ToArray())
			{
				if (ReferenceEquals(co.owner, owner) && co.methodName == methodName) Finish(co);
			}
		}

		internal static void StopRoutine(MonoBehaviour owner, IEnumerator routine)
		{
			foreach (Coroutine co in running.ToArray())
			{
				if (ReferenceEquals(co.owner, owner) && ReferenceEquals(co.routine, routine)) Finish(co);
			}
		}

		internal static void Invoke(MonoBehaviour owner, string methodName, float delay, float repeat)
		{
			Invocation inv = new Invocation();
			inv.owner = owner;
			inv.methodName = methodName;
			inv.time = Time.time + delay;
			inv.repeat = repeat;
			invocations.Add(inv);
		}

		internal static void CancelInvoke(MonoBehaviour owner, string methodName)
		{
			foreach (Invocation inv in invocations.ToArray())
			{
				if (ReferenceEquals(inv.owner, owner) && (methodName == null || inv.methodName == methodName))
				{
					inv.cancelled = true;
					invocations.Remove(inv);
				}
			}
		}

		internal static bool IsInvoking(MonoBehaviour owner, string methodName)
		{
			foreach (Invocation inv in invocations)
			{
				if (ReferenceEquals(inv.owner, owner) && inv.methodName == methodName) return true;
			}
			return false;
		}

		internal static void Clear()
		{
			running.Clear();
			invocations.Clear();
		}
	}
}
