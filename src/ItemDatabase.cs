using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The items as set on the object, by name, with their sprite and description keys.
/// </summary>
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
		public string spriteName;
		/// <summary>The language key of the description; a {0} in its text takes the item's level.</summary>
		public string description;
	}

	/// <summary>
	/// Sprite name and description key of each item, by item name.
	/// </summary>
	public static Dictionary<string, string> nowSpritename = new Dictionary<string, string>();
	public static Dictionary<string, string> nowItemdes = new Dictionary<string, string>();

	/// <summary>The store lists the items in this order.</summary>
	public ItemInfo[] itemList = new ItemInfo[0];

	Dictionary<string, ItemInfo> items = new Dictionary<string, ItemInfo>();

	public void Awake()
	{
		foreach (ItemInfo item in itemList)
		{
			items[item.name] = item;
			nowSpritename[item.name] = item.spriteName;
			nowItemdes[item.name] = item.description;
		}
	}

	public void Clear()
	{
		items.Clear();
		nowSpritename.Clear();
		nowItemdes.Clear();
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
		return new List<string>(items.Keys).ToArray();
	}
}
