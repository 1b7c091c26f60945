/*
 * Destroys its whole game object lifeTime seconds after Start runs.
 */
using UnityEngine;

public class DieAfterTime : MonoBehaviour
{
	public float lifeTime;

	void Start()
	{
		Destroy(gameObject, lifeTime);
	}
}
