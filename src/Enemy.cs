using UnityEngine;

/// <summary>
/// Runs at the knight along the track; the knight's sword (layer 17) kills it. A stationary enemy
/// has a runSpeed of 0.
/// </summary>
public class Enemy : MonoBehaviour
{
	public float runSpeed;

	void Update()
	{
		Vector3 velocity = rigidbody.velocity;
		velocity.x = -runSpeed;
		rigidbody.velocity = velocity;
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.layer == 17)
		{
			Singleton<CheckpointRegistry>.Instance.DestroyObject(gameObject);
		}
	}
}
