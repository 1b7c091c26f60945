using UnityEngine;

/// <summary>
/// The strengthen dialog of the item on show in the store: its level and what the next level
/// costs. The strengthen button takes one tap each time the dialog opens.
/// </summary>
public class Stenmanager_sc : MonoBehaviour
{
	public static Stenmanager_sc intance;

	public static bool strensuccess;
	public static bool strensuccessnext;

	public GameObject qianghuabutton;
	public UILabel levelLabel;
	public UILabel costLabel;
	public GameObject effect;

	void Awake()
	{
		intance = this;
	}

	void OnEnable()
	{
		effect.SetActive(false);
		qianghuabutton.GetComponent<Collider>().enabled = Show();
	}

	/// <summary>
	/// Shows the new level after a successful strengthening (strensuccess).
	/// </summary>
	public void Effect()
	{
		if (!strensuccess)
		{
			return;
		}
		strensuccess = false;
		effect.SetActive(true);
		Show();
	}

	/// <summary>
	/// False at the item's last level: the row after it, which a strengthening's report reads,
	/// is no level to strengthen to (Strengthen 0).
	/// </summary>
	bool Show()
	{
		string item = ShowDialogBoxButton_sc.itemName;
		int level = Singleton<InventoryManager>.Instance.GetAchievementStatus_items(item + "itemlevel");
		levelLabel.text = Localization.Localize(item) + " Lv" + level;
		GM.LevelAtt next;
		if (!GM.intance.ItemKey.TryGetValue(item + (level + 1), out next) || GM.intance.ItemGetKey[GM.intance.ItemsID[item + (level + 1)]].Stren == 0)
		{
			costLabel.text = string.Empty;
			return false;
		}
		costLabel.text = next.price + (next.currency == "g" ? "金币" : next.currency == "z" ? "钻石" : "积分");
		return true;
	}
}
