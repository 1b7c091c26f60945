using UnityEngine;

public class CoinPinata : MonoBehaviour
{
	public GameObject prefab;
	public GameObject prefabFX;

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
}
