/*
 * Ends a projectile's life in up to three ways: after dieAfterDelay seconds, when its renderer
 * leaves every camera's view, or on a trigger contact. Each removal goes through
 * CheckpointRegistry.DestroyObject, and the delayed and hit paths first spawn
 * spawnOnHitDeathObject when one is set.
 */
using UnityEngine;
using System.Collections;

public class ProjectileControl : MonoBehaviour {
	public bool dieWhenOffscreen = true;
	public float dieAfterDelay;
	public bool dieOnHit = true;
	public Constants.Layers dontDieOnHitLayer;
	public bool respectHitDeathLayer;
	public GameObject spawnOnHitDeathObject;
	public bool givePlayerTimeOnHit = true;

	public void Start()
	{
		if(dieAfterDelay > 0)
		{
			StartCoroutine(TimedDeath());
		}
	}
	
	private IEnumerator TimedDeath()
	{
		yield return new WaitForSeconds(dieAfterDelay);
		
		if(spawnOnHitDeathObject != null)
			Instantiate(spawnOnHitDeathObject, transform.position, Quaternion.identity);

		Singleton<CheckpointRegistry>.Instance.DestroyObject(gameObject);
	}
	
	public void OnBecameInvisible()
	{
		if(dieWhenOffscreen)
		{
			Singleton<CheckpointRegistry>.Instance.DestroyObject(gameObject);
		}
	}
	
	public void OnTriggerEnter(Collider other)
	{
		if(dieOnHit)
		{			
			// Dies unless respectHitDeathLayer is on and the other collider sits on
			// dontDieOnHitLayer.
			if(respectHitDeathLayer && other.gameObject.layer != ((int)dontDieOnHitLayer) || !respectHitDeathLayer)
			{
				if(spawnOnHitDeathObject != null)
					Instantiate(spawnOnHitDeathObject, transform.position, Quaternion.identity);
				
				Singleton<CheckpointRegistry>.Instance.DestroyObject(gameObject);
			}
		}
		
		// Runs on every trigger contact, whether or not the projectile died, and calls
		// GetComponent on the tagged player without a null check.
		GameObject knightObject = GameObject.FindWithTag("Player");
		if(knightObject)
		{
			knightObject.GetComponent<KnightInventory>().ActionSuccessful();
		}
	}
}
