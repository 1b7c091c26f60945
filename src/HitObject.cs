using UnityEngine;

/// <summary>
/// A pickup: whatever reaches it (a subclass says what may) hands it to the knight's inventory.
/// </summary>
public class HitObject : MonoBehaviour
{
	public virtual void OnCollisionEnter(Collision hit)
	{
		Collected();
	}

	public virtual void OnTriggerEnter(Collider hit)
	{
		Collected();
	}

	void Collected()
	{
		GameObject.FindWithTag("Player").GetComponent<KnightInventory>().Collect(gameObject);
	}
}
