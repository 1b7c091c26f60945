using UnityEngine;

/// <summary>
/// A store entry. While its item is the one on show (ArmoryEquipButton.itemName), the store's
/// panel shows the item at its level: name, what it does, price and grade, and the buy button
/// until it is owned, then the equip button.
/// </summary>
public class ArmoryObject : MonoBehaviour
{
	public UILabel titleLabel;
	public UILabel descriptionLabel;
	public UILabel costLabel;
	public UISprite gradeTexture;
	public GameObject equippedIcon;
	public ArmoryBuyButton buyButtonParams;
	public ArmoryEquipButton equipButtonParams;
	public ItemDatabase.ItemInfo Item;
	public UISprite icon;

	void Start()
	{
		icon.spriteName = Item.spriteName;
	}

	/// <summary>
	/// Sent by the scrolling panel.
	/// </summary>
	void OnSelected()
	{
		ArmoryEquipButton.itemName = Item.name;
	}

	void Update()
	{
		if (ArmoryEquipButton.itemName != Item.name)
		{
			return;
		}
		InventoryManager inventory = Singleton<InventoryManager>.Instance;
		int level = Mathf.Max(1, inventory.GetAchievementStatus_items(Item.name + "itemlevel"));
		GM.LevelAtt att = GM.intance.ItemKey[Item.name + level];
		UIStoremanager_sc.icoinname = att.currency == "g" ? "icon_coins" : att.currency == "z" ? "zuanshi" : "jingjichang";
		UIStoremanager_sc.uispriteinsert = Item.spriteName;
		UIStoremanager_sc.uispriteinsert1 = UIStoremanager_sc.icoinname;
		titleLabel.text = Localization.Localize(Item.name);
		descriptionLabel.text = string.Format(Localization.Localize(Item.description), att.fnctionvalue);
		costLabel.text = att.price.ToString();
		gradeTexture.spriteName = "grade" + GM.intance.ItemGradeKey[Item.name];
		bool owned = inventory.GetOwnedItems().ContainsKey(Item.name);
		buyButtonParams.gameObject.SetActive(!owned);
		equipButtonParams.gameObject.SetActive(owned);
		equippedIcon.SetActive(inventory.GetEquipped(Item.name));
	}
}
