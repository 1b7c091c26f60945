using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The reward list of the task screen: the achievements (record rows up to 100) or the daily tasks
/// (above 100) of the reward table, one row each. A row whose lock (an achievement's name) is not
/// reached yet shows so; a row whose reward was taken shows that, and neither takes taps.
/// </summary>
public class UIRecordManager : MonoBehaviour
{
	public static UIRecordManager intance;
	public GameObject ItemObj;
	public Transform grid;
	public bool refreshstart = true;
	public string buttonlistSect = "Renwujiangli";

	void Awake()
	{
		intance = this;
	}

	void Update()
	{
		if (refreshstart)
		{
			Refresh();
			refreshstart = false;
		}
	}

	public void Refresh()
	{
		foreach (Transform child in grid)
		{
			Destroy(child.gameObject);
		}
		int i = 0;
		foreach (KeyValuePair<int, GM.Reward> record in GM.intance.rewarddiction)
		{
			if (record.Key > 100 != (buttonlistSect == "Dailyjiangli"))
			{
				continue;
			}
			// Every row is named DragDropItem1 (its tap handler goes by that name), each under a parent named after its record.
			Transform parent = new GameObject("Record" + record.Key).transform;
			parent.parent = grid;
			parent.localPosition = new Vector3(0, -170 * i++, 0);
			GameObject row = (GameObject)Instantiate(ItemObj);
			row.name = "DragDropItem1";
			row.transform.parent = parent;
			row.GetComponent<Rewardtemset>().nowid = record.Key;
			row.transform.FindChild("Description").GetComponent<UILabel>().text = Localization.Localize(record.Value.descriptid);
			// An achievement counts 100 when reached; taking its reward adds 100 to "reward" + id.
			bool reached = record.Value.locks == string.Empty || Singleton<InventoryManager>.Instance.GetAchievementStatus(record.Value.locks) >= 100f;
			bool taken = Singleton<InventoryManager>.Instance.GetAchievementStatus("reward" + record.Key) >= 100f;
			row.transform.FindChild("State").GetComponent<UILabel>().text = taken ? "已领取" : reached ? "领取" : "未完成";
			row.GetComponent<BoxCollider>().enabled = reached && !taken;
		}
	}
}
