// Stand-in for the Unity engine: the log.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Debug
	{
		static void Write(TextWriter w, string prefix, object message)
		{
			w.WriteLine(prefix + (message == null ? "Null" : message.ToString()));
		}

		public static void Log(object message) { Write(Console.Out, string.Empty, message); }
		/// <summary>
		/// Unity marks the level by log type in its console, not with this text prefix.
		/// </summary>
		public static void LogWarning(object message) { Write(Console.Out, "Warning: ", message); }
		public static void LogError(object message) { Write(Console.Error, "Error: ", message); }
	}
}
