using UnityEngine;

/// <summary>
/// A rock that rolls down under its own weight until a camera-shake trigger at the bottom stops it.
/// </summary>
public class RollingRock : MonoBehaviour
{
	public void StoppedRolling()
	{
		rigidbody.velocity = Vector3.zero;
		rigidbody.isKinematic = true;
	}
}
