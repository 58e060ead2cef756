// The game's log helper: forwards to Debug.
using UnityEngine;

public class Debuger
{
	public static void Log(string message)
	{
		Debug.Log(message);
	}

	public static void Log(string message, Object context)
	{
		Debug.Log(message, context);
	}

	public static void LogError(string message)
	{
		Debug.LogError(message);
	}
}
