// Stand-in for Unity's Debug: writes to the console and to StandIn.Host.LogLines.
using System;
using StandIn;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { Host.Log(Text(message), null); }
		/// <summary>
		/// The context object is dropped, while Unity links the message to it in the Editor
		/// console; the LogWarning and LogError overloads do the same.
		/// </summary>
		public static void Log(object message, Object context) { Log(message); }
		public static void LogWarning(object message) { Host.Log("Warning: " + Text(message), null); }
		public static void LogWarning(object message, Object context) { LogWarning(message); }
		public static void LogError(object message) { Host.Log("Error: " + Text(message), null); }
		public static void LogError(object message, Object context) { LogError(message); }
		public static void LogException(Exception exception)
		{
			lock (Host.Exceptions) Host.Exceptions.Add(exception);
			Host.Log("Exception: " + exception.GetType().FullName + ": " + exception.Message, "Exception: " + exception);
		}
		public static void LogException(Exception exception, Object context) { LogException(exception); }
		static string Text(object message) { return message == null ? "Null" : message.ToString(); }
	}
}
