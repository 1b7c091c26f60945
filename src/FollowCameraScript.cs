using UnityEngine;

/// <summary>
/// Keeps the game camera at offset from its target (the knight), jittering by up to the shake's
/// magnitude while a shake lasts.
/// </summary>
public class FollowCameraScript : MonoBehaviour
{
	public Transform target;
	public Vector3 offset;

	private float shakeMagnitude;
	private float shakeEnd;

	void LateUpdate()
	{
		Vector3 position = target.position + offset;
		if (Time.time < shakeEnd)
		{
			position += Random.onUnitSphere * shakeMagnitude;
		}
		transform.position = position;
	}

	public void SetShake(float magnitude, float jitterDuration)
	{
		shakeMagnitude = magnitude;
		shakeEnd = Time.time + jitterDuration;
	}
}
