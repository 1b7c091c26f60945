using UnityEngine;

public class BowlingPinCounter : MonoBehaviour
{
	private TrackObjectives objectives;

	public void SetUp(TrackObjectives trackObjectives)
	{
		objectives = trackObjectives;
	}
}
