using UnityEngine;

/// <summary>
/// Marks a store entry with the slot its item is worn in.
/// </summary>
public class ArmoryFilter : MonoBehaviour
{
	public UISprite slotIcon;

	public void SetUp(ItemDatabase.AttachPoint attachPoint)
	{
		slotIcon.spriteName = "slot_" + attachPoint;
	}
}
