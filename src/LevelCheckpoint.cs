using UnityEngine;

/// <summary>
/// The knight reaching it saves the level there: a death restarts from this point.
/// </summary>
public class LevelCheckpoint : MonoBehaviour
{
	public GameObject spawnWindupKeyPosition;

	private bool reached;

	void OnTriggerEnter(Collider other)
	{
		if (!reached && other.CompareTag("Player"))
		{
			reached = true;
			Singleton<CheckpointRegistry>.Instance.SaveCheckpoint();
		}
	}
}
