using UnityEngine;

/// <summary>
/// Shakes the game camera by its magnitude for its duration.
/// </summary>
public class CameraShaker : MonoBehaviour
{
	public float magnitude;
	public float duration;

	public void Shake()
	{
		Camera.main.GetComponent<FollowCameraScript>().SetShake(magnitude, duration);
	}
}
