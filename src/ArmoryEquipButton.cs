using UnityEngine;

/// <summary>
/// Wears the item on show (itemName), or takes it off for its slot's default.
/// </summary>
public class ArmoryEquipButton : MonoBehaviour
{
	public static string itemName;

	void OnClick()
	{
		Singleton<StoreManager>.Instance.Equip(itemName);
	}
}
