/*
 * Writes messages to Unity's console through Debug.Log, prefixing errors and failed asserts with a
 * label.
 */
using UnityEngine;

public static class Logger 
{
	public static void Log(object message)
	{
		Debug.Log(message);
	}

	public static void Error(object message)
	{
		Debug.Log("Error: " + message);
	}

	public static void Assert(bool condition, string message)
	{
		if (!condition)
		{
			Debug.Log("Assert failed: " + message);
		}
	}
}
