using UnityEngine;

/// <summary>
/// The knight reaching it saves the level there: a death restarts from this point, and the HUD's bar
/// lights its station.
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
			test.intance.levelstationcheck++;
			BarStation.instance.checkpointFun();
			Singleton<CheckpointRegistry>.Instance.SaveCheckpoint();
		}
	}
}
