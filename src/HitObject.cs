using UnityEngine;

public class HitObject : MonoBehaviour
{
	public virtual void OnCollisionEnter(Collision hit)
	{
		throw new System.NotImplementedException();
	}

	public virtual void OnTriggerEnter(Collider hit)
	{
		throw new System.NotImplementedException();
	}
}
