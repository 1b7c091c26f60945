using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The level as it stood at the last checkpoint. Objects taken out since then are only hidden, so a
/// restart brings them back, and every CheckpointBehavior saves and restores its own state. The
/// level's start is the first checkpoint.
/// </summary>
public class CheckpointRegistry : Singleton<CheckpointRegistry>
{
	private List<GameObject> destroyed = new List<GameObject>();

	/// <summary>
	/// Waits a frame, so that every object of the level has started.
	/// </summary>
	IEnumerator Start()
	{
		yield return null;
		SaveCheckpoint();
	}

	public void DestroyObject(GameObject obj)
	{
		obj.SetActive(false);
		destroyed.Add(obj);
	}

	/// <summary>
	/// What was taken out before the checkpoint is gone for good.
	/// </summary>
	public void SaveCheckpoint()
	{
		foreach (GameObject obj in destroyed)
		{
			Destroy(obj);
		}
		destroyed.Clear();
		foreach (CheckpointBehavior behavior in FindObjectsOfType(typeof(CheckpointBehavior)))
		{
			behavior.SaveState();
		}
	}

	public void RestoreCheckpoint()
	{
		foreach (GameObject obj in destroyed)
		{
			if (obj != null)
			{
				obj.SetActive(true);
			}
		}
		destroyed.Clear();
		foreach (CheckpointBehavior behavior in FindObjectsOfType(typeof(CheckpointBehavior)))
		{
			behavior.RestoreState();
		}
	}
}
