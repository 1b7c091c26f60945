using UnityEngine;

public class InventoryManager : Singleton<InventoryManager>
{
	public enum LevelGrade { }
	public class SaveData { }
	public enum ConfigurableKey { }
	public enum SpecialEvents { }
}
