/*
 * Handles a collectible hit by triggers or collisions from layers 10, 17 and 18 only. Both
 * handlers run the HitObject base handling, play the collection sound, and spawn deathEffect
 * through fxPool when both are set. They then remove the game object of this collider's attached
 * rigidbody.
 */
using UnityEngine;

public class GravityCollectible : HitObject
{
	public GameObject deathEffect;
	ObjectPool pool;
	public AudioSet collectionSFX;
	ObjectPool fxPool;
	
	public ObjectPool FXPool
	{
		set
		{
			fxPool = value;
		}
	}
	
	/// <summary>
	/// Stores the pool passed in, and when it is set, removal returns the object to that pool.
	/// </summary>
	void PoolAllocate( ObjectPool parentPool )
	{
		pool = parentPool;
	}
	
	public void OnTriggerEnter( Collider hit )
    {
        if (hit.gameObject.layer == 10 ||
            hit.gameObject.layer == 17 ||
            hit.gameObject.layer == 18
            )
        {
            base.OnTriggerEnter(hit);
            collectionSFX.Play();
            if (deathEffect && fxPool)
            {
                fxPool.PoolInstantiate(
                    deathEffect, this.transform.position, Quaternion.identity);
            }

            if (pool)
            {
                pool.PoolDestroy(collider.attachedRigidbody.gameObject);
            }
            else
            {
                // Without a pool, removal goes through CheckpointRegistry instead.
                Singleton<CheckpointRegistry>.Instance.DestroyObject(collider.attachedRigidbody.gameObject);
            }
        }
	}
	
	public void OnCollisionEnter( Collision hit )
    {
        if (hit.gameObject.layer == 10 ||
            hit.gameObject.layer == 17 ||
            hit.gameObject.layer == 18
            )
        {
		
			base.OnCollisionEnter(hit);
			collectionSFX.Play();
			if(deathEffect && fxPool)
            {
				fxPool.PoolInstantiate(
					deathEffect, this.transform.position, Quaternion.identity);
			}
			
			if(pool)
            {
				pool.PoolDestroy( collider.attachedRigidbody.gameObject );
			}
            else
            {
				Singleton<CheckpointRegistry>.Instance.DestroyObject( collider.attachedRigidbody.gameObject );
			}
			
		}
	}
}
