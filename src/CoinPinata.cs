using UnityEngine;

/// <summary>
/// A tournament special in place of a coin: the knight's sword (layer 17) breaks it into a row of
/// coins from the tournament's coin pool, which fly to the knight, with a burst from the effect pool.
/// </summary>
public class CoinPinata : MonoBehaviour
{
	public GameObject prefab;
	public GameObject prefabFX;
	public int coins;

	public ObjectPool Pool;
	public ObjectPool FXPool;

	public GameObject Prefab
	{
		get { return prefab; }
	}

	public GameObject PrefabFX
	{
		get { return prefabFX; }
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.layer == 17)
		{
			FXPool.PoolInstantiate(prefabFX, transform.position, Quaternion.identity);
			TargetSeeker.SeekTarget knight = new TargetSeeker.SeekTarget { target = GameObject.FindWithTag("Player").transform, targetType = TargetSeeker.TargetType.Coins };
			for (int i = 0; i < coins; i++)
			{
				GameObject coin = Pool.PoolInstantiate(prefab, transform.position + Vector3.right * i, Quaternion.identity);
				coin.GetComponent<GravityCollectible>().FXPool = FXPool;
				coin.SendMessage("SeekToTarget", knight);
			}
			Singleton<CheckpointRegistry>.Instance.DestroyObject(gameObject);
		}
	}
}
