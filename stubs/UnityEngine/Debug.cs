// Stand-in for the Unity engine: the log.
using System;
using System.IO;

namespace UnityEngine
{
	public enum LogType
	{
		Error = 0,
		Assert = 1,
		Warning = 2,
		Log = 3,
		Exception = 4
	}

	public static class Debug
	{
		// Where Log/LogWarning and LogError go; the host may point them elsewhere (or null for silence).
		public static TextWriter logWriter = Console.Out;
		public static TextWriter errorWriter = Console.Error;

		// Every message, with its kind, for the host.
		public static event Action<LogType, string> Logged;

		public static int errorCount { get; private set; }

		static void Write(LogType type, object message)
		{
			string text = message == null ? "Null" : message.ToString();
			if (type == LogType.Error || type == LogType.Exception || type == LogType.Assert) errorCount++;
			TextWriter w = type == LogType.Log ? logWriter : (type == LogType.Warning ? logWriter : errorWriter);
			if (w != null)
			{
				string prefix = type == LogType.Log ? string.Empty : (type == LogType.Warning ? "Warning: " : "Error: ");
				w.WriteLine(prefix + text);
			}
			Action<LogType, string> hook = Logged;
			if (hook != null) hook(type, text);
		}

		public static void Log(object message) { Write(LogType.Log, message); }
		public static void Log(object message, Object context) { Write(LogType.Log, message); }
		public static void LogWarning(object message) { Write(LogType.Warning, message); }
		public static void LogWarning(object message, Object context) { Write(LogType.Warning, message); }
		public static void LogError(object message) { Write(LogType.Error, message); }
		public static void LogError(object message, Object context) { Write(LogType.Error, message); }
		public static void LogException(Exception exception) { Write(LogType.Exception, exception); }
		public static void LogException(Exception exception, Object context) { Write(LogType.Exception, exception); }

		public static void DrawLine(Vector3 start, Vector3 end) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
		public static void DrawRay(Vector3 start, Vector3 dir) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
		public static void Break() { }

		public static bool isDebugBuild { get { return true; } }
	}
}
