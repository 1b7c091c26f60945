using System.Collections.Generic;
using UnityEngine;

public class ItemDatabase : Singleton<ItemDatabase>
{
	/// <summary>
	/// The values below None index StoreManager's five attachment slots.
	/// </summary>
	public enum AttachPoint
	{
		Head,
		Body,
		Weapon,
		Shield,
		Trail,
		None
	}

	[System.Serializable]
	public class AttachInfo
	{
		public AttachPoint attachPoint;
		public bool includeInStore;
		public bool tournamentExclusive;
		public bool hatExclusive;
	}

	[System.Serializable]
	public class ItemInfo
	{
		public string name;
		public AttachInfo attachInfo;
	}

	/// <summary>
	/// Sprite name and description key of each item, by item name.
	/// </summary>
	public static Dictionary<string, string> nowSpritename = new Dictionary<string, string>();
	public static Dictionary<string, string> nowItemdes = new Dictionary<string, string>();

	Dictionary<string, ItemInfo> items = new Dictionary<string, ItemInfo>();

	public void Awake()
	{
		throw new System.NotImplementedException();
	}

	public void Clear()
	{
		throw new System.NotImplementedException();
	}

	/// <summary>
	/// Null for an unknown name.
	/// </summary>
	public ItemInfo Get(string name)
	{
		ItemInfo info;
		return items.TryGetValue(name, out info) ? info : null;
	}

	public string[] GetItemNames()
	{
		throw new System.NotImplementedException();
	}
}
