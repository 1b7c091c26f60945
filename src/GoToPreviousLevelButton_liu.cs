using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The store's back button: the equipment worn goes to the server first (the item of each slot at
/// its level, 0 for an empty slot), and the game goes back once the server has it.
/// </summary>
public class GoToPreviousLevelButton_liu : MonoBehaviour
{
	public static GoToPreviousLevelButton_liu intance;

	void Awake()
	{
		intance = this;
	}

	void OnClick()
	{
		int[] equipment = new int[5];
		foreach (KeyValuePair<string, bool> item in Singleton<InventoryManager>.Instance.GetOwnedItems())
		{
			ItemDatabase.ItemInfo info = ItemDatabase.Instance.Get(item.Key);
			if (item.Value && info != null && info.attachInfo != null)
			{
				int level = Mathf.Max(1, Singleton<InventoryManager>.Instance.GetAchievementStatus_items(item.Key + "itemlevel"));
				equipment[(int)info.attachInfo.attachPoint] = GM.intance.ItemsID[item.Key + level];
			}
		}
		Register.intance.where = "exitshop";
		StartCoroutine(Purchasetonet.vigossequip_update(equipment[0], equipment[1], equipment[2], equipment[3], equipment[4]));
	}

	public void Goback()
	{
		Singleton<GameProgression>.Instance.GoToPreviousLevel();
	}
}
