using UnityEngine;

/// <summary>
/// The boss at the end of a track: while the knight is within range it fires a shot at it every
/// timeBetweenShots seconds. Each of its shots sent back by the knight (then on layer 17) takes one
/// point of health, and with none left the boss is gone.
/// </summary>
public class TrackBoss : MonoBehaviour
{
	public GameObject projectile;
	public Transform spawnPoint;
	public float range;
	public float timeBetweenShots;
	public int health;

	private Transform knight;
	private float shotTimer;

	void Start()
	{
		knight = GameObject.FindWithTag("Player").transform;
	}

	void Update()
	{
		if (Mathf.Abs(knight.position.x - transform.position.x) < range && shotTimer < Time.time)
		{
			Instantiate(projectile, spawnPoint.position, Quaternion.identity);
			shotTimer = Time.time + timeBetweenShots;
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.layer == 17 && other.GetComponent<TrackBossProjectileHazard>() != null)
		{
			health--;
			if (health <= 0)
			{
				Singleton<CheckpointRegistry>.Instance.DestroyObject(gameObject);
			}
		}
	}
}
