using UnityEngine;

/// <summary>
/// The roll tracker of a Roll objective: each frame the knight rolls (slides) counts toward
/// targetSeconds.
/// </summary>
public class SpecialTrackTimeInState : MonoBehaviour
{
	public float targetSeconds;

	private KnightMotion knight;

	void Start()
	{
		knight = GameObject.FindWithTag("Player").GetComponent<KnightMotion>();
	}

	void Update()
	{
		if (knight.Style == KnightMotion.MovementStyle.Slide)
		{
			Singleton<TrackObjectives>.Instance.Rolling();
		}
	}
}
