/*
 * Drives a boss projectile. On spawn it aims at the knight with some random extra pitch,
 * randomizes its speed and gets a DieAfterTime with lifeTime 5. After that it moves straight along
 * its local forward. Entering a trigger on layer 17 turns it toward the TrackBoss, speeds it up
 * and puts it on layer 17 itself. Any other trigger or any collision calls Die, which credits the
 * player's KnightInventory, spawns effect and debris, shakes the camera and removes it through
 * CheckpointRegistry.
 */
using UnityEngine;

public class TrackBossProjectileHazard : MonoBehaviour 
{	
	public GameObject deathEffect;

	public float velocity;
	public float maxVelocityVariance;

	public float lowAngleVariance;
	public float highAngleVariance;

	public float deflectionSpeedIncrease;

	public GameObject[] scatterObjects;
	public Vector2 minScatterSpeed;
	public Vector2 maxScatterSpeed;
	
	public float minScatterScale;
	public float maxScatterScale;
	
	public float minScatterRotation;
	public float maxScatterRotation;
	
	public float shakeMagnitude;
	public float shakeJitterDuration;

	private FollowCameraScript gameCamera;

	private KnightMotion knight;
	private TrackBoss trackBoss;
	
	// Use this for initialization
	private void Start () 
	{
		GameObject mainCamera = GameObject.FindWithTag("MainCamera");
		gameCamera = mainCamera.GetComponent<FollowCameraScript>();

		knight = FindObjectOfType(typeof(KnightMotion)) as KnightMotion;
		transform.LookAt(knight.transform);
		// After LookAt, the x Euler angle gets a random offset between lowAngleVariance and
		// highAngleVariance degrees, so shots leave slightly off the direct line.
		transform.rotation = Quaternion.Euler(Random.Range(lowAngleVariance, highAngleVariance) + transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z);

		trackBoss = FindObjectOfType(typeof(TrackBoss)) as TrackBoss;

		DieAfterTime die = gameObject.AddComponent<DieAfterTime>();
		die.lifeTime = 5.0f;

		// The factor lies between 1 and maxVelocityVariance, e.g. 0.5 with variance 1.4 ends
		// between 0.5 and 0.7.
		velocity *= Random.Range(1.0f, maxVelocityVariance);
	}
	
	// Update is called once per frame
	private void Update () 
	{
		// Moves velocity units per frame, not per second.
		transform.Translate(Vector3.forward * velocity);
	}

	private void OnCollisionEnter()
	{
		Die();
	}

	private void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.layer == 17)
		{
			transform.LookAt(trackBoss.transform);
			velocity *= deflectionSpeedIncrease;
			gameObject.layer = 17;
		}
		else
		{
			Die ();
		}
	}

	private void Die()
	{
		GameObject knightObject = GameObject.FindWithTag("Player");
		if(knightObject)
		{
			knightObject.GetComponent<KnightInventory>().ActionSuccessful();
		}

		if(deathEffect)
		{
			Instantiate(deathEffect, transform.position, Quaternion.identity);
		}

		if(scatterObjects.Length > 0)
		{
			for (int i = 0; i < scatterObjects.Length; i++) 
			{
				GameObject clone;
				clone = Instantiate(scatterObjects[i], transform.position, Random.rotation) as GameObject;

				// This local shadows the speed field. y is forced non-negative so debris never
				// starts downward, and z is zeroed to keep it in the x-y plane.
				Vector3 velocity = Random.onUnitSphere;
				velocity.x *= Random.Range(minScatterSpeed.x, maxScatterSpeed.x);
				velocity.y = Mathf.Abs(velocity.y) * Random.Range(minScatterSpeed.y, maxScatterSpeed.y);
				velocity.z *= 0;

				clone.rigidbody.velocity = velocity;

				float scale = Random.Range(minScatterScale, maxScatterScale);
				clone.transform.localScale = Vector3.one * scale;

				clone.rigidbody.angularVelocity = Random.onUnitSphere * Random.Range(minScatterRotation, maxScatterRotation);
			}
		}
		gameCamera.SetShake(shakeMagnitude, shakeJitterDuration);

		Singleton<CheckpointRegistry>.Instance.DestroyObject(gameObject);
	}
}
