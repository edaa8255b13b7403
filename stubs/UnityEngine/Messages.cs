// Stand-in for the Unity engine: finds and calls script messages (Awake, Update, OnMouseDown, ...) by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Messages
	{
		static readonly Dictionary<(Type, string, int), MethodInfo> cache = new Dictionary<(Type, string, int), MethodInfo>();

		const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		// Most-derived declaration first, any access level; argCount 0 or 1.
		internal static MethodInfo Find(Type type, string name, int argCount)
		{
			var key = (type, name, argCount);
			MethodInfo found;
			if (cache.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(Flags))
				{
					if (m.Name != name || m.IsGenericMethodDefinition) continue;
					if (m.GetParameters().Length == argCount) { found = m; break; }
				}
				if (found != null) break;
			}
			cache[key] = found;
			return found;
		}

		// Calls the message if the script has it; a coroutine result is started.
		internal static void Send(MonoBehaviour mb, string name, object value)
		{
			object result;
			if (TryCall(mb, name, value, out result))
			{
				IEnumerator routine = result as IEnumerator;
				if (routine != null && !mb.m_destroyed) Coroutines.Start(mb, routine, name);
			}
		}

		internal static bool TryCall(MonoBehaviour mb, string name, object value, out object result)
		{
			result = null;
			MethodInfo m = null;
			object[] args = null;
			if (value != null)
			{
				m = Find(mb.GetType(), name, 1);
				if (m != null) args = new object[] { value };
			}
			if (m == null) m = Find(mb.GetType(), name, 0);
			if (m == null) return false;
			try
			{
				result = m.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
			catch (Exception ex)
			{
				Engine.ReportException(ex, mb, name);
			}
			return true;
		}
	}
}
