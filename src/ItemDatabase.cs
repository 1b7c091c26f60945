using UnityEngine;

public class ItemDatabase : Singleton<ItemDatabase>
{
	public enum AttachPoint { }
	public class ItemInfo { }
}
