using UnityEngine;

/// <summary>
/// A bowling pin of the Bowling objective: the knight knocking it down counts it, and knocking down
/// the last of the ten is a strike.
/// </summary>
public class BowlingPinCounter : MonoBehaviour
{
	private TrackObjectives objectives;
	private bool knocked;

	public void SetUp(TrackObjectives trackObjectives)
	{
		objectives = trackObjectives;
	}

	void OnTriggerEnter(Collider other)
	{
		if (!knocked && other.CompareTag("Player"))
		{
			knocked = true;
			objectives.SetBowlingCount(objectives.Total + 1);
			objectives.HitBowling(objectives.Total == 10, transform);
		}
	}
}
