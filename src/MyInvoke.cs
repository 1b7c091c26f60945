using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Invoke by delegate. With ignoreTimeScale the delay runs on real time, so the call still comes
/// while Time.timeScale is 0 (the pause).
/// </summary>
public class MyInvoke : Singleton<MyInvoke>
{
	class PendingCall
	{
		public Action action;
		public float dueTime;
		public bool realTime;
	}

	List<PendingCall> pending = new List<PendingCall>();

	public void Invoke(Action action, float delay, bool ignoreTimeScale)
	{
		pending.Add(new PendingCall { action = action, dueTime = Now(ignoreTimeScale) + delay, realTime = ignoreTimeScale });
	}

	public void CancelInvoke(Action action)
	{
		pending.RemoveAll(call => call.action == action);
	}

	void Update()
	{
		List<PendingCall> due = pending.FindAll(call => Now(call.realTime) >= call.dueTime);
		foreach (PendingCall call in due)
		{
			// An action run earlier in this loop may have cancelled this one.
			if (pending.Remove(call))
				call.action();
		}
	}

	static float Now(bool realTime)
	{
		return realTime ? Time.realtimeSinceStartup : Time.time;
	}
}
