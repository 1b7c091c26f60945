/*
 * Keeps a list per prefab of every instance it has created, each parented under this object.
 * PoolInstantiate hands out an inactive instance from that list or creates a new one, then places,
 * activates and notifies it. PoolDestroy deactivates an instance it owns after broadcasting
 * PoolReset, and destroys anything it does not own. Instances are never removed from the lists, so
 * the lists only grow.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reuses inactive instances of each prefab; a pooled object gets PoolAllocate(this) when handed out.
/// </summary>
public class ObjectPool : MonoBehaviour
{
	public int maxAllocations;

	private Dictionary<GameObject, List<GameObject>> instances = new Dictionary<GameObject, List<GameObject>>();

	public int MaxAllocations
	{
		get { return maxAllocations; }
	}

	public int GetInstanceCount(GameObject prefab)
	{
		List<GameObject> list;
		return instances.TryGetValue(prefab, out list) ? list.Count : 0;
	}

	public void PoolPreload(GameObject prefab)
	{
		Create(prefab).SetActive(false);
	}

	public GameObject PoolInstantiate(GameObject prefab, Vector3 position, Quaternion rotation)
	{
		GameObject spawn = null;
		List<GameObject> list;
		if (instances.TryGetValue(prefab, out list))
		{
			// A destroyed entry compares equal to null in Unity, so it is skipped rather than
			// handed out again.
			spawn = list.Find(o => o != null && !o.activeSelf);
		}
		if (spawn == null)
		{
			spawn = Create(prefab);
		}
		spawn.transform.position = position;
		spawn.transform.rotation = rotation;
		spawn.SetActive(true);
		spawn.BroadcastMessage("PoolAllocate", this, SendMessageOptions.DontRequireReceiver);
		return spawn;
	}

	public void PoolDestroy(GameObject obj)
	{
		foreach (List<GameObject> list in instances.Values)
		{
			// This scans each prefab's list in turn, so the cost grows with the total number of
			// pooled instances.
			if (list.Contains(obj))
			{
				obj.BroadcastMessage("PoolReset", SendMessageOptions.DontRequireReceiver);
				obj.SetActive(false);
				return;
			}
		}
		Destroy(obj);
	}

	private GameObject Create(GameObject prefab)
	{
		List<GameObject> list;
		if (!instances.TryGetValue(prefab, out list))
		{
			list = new List<GameObject>();
			instances[prefab] = list;
		}
		GameObject spawn = (GameObject)Instantiate(prefab);
		spawn.transform.parent = transform;
		list.Add(spawn);
		return spawn;
	}
}
