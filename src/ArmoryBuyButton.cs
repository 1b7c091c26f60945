using UnityEngine;

/// <summary>
/// Buys the item on show at its first level's price: the server takes the price, then the store
/// adds and wears the item. A price the wallet cannot pay goes to the store, which asks the player
/// to get more.
/// </summary>
public class ArmoryBuyButton : MonoBehaviour
{
	void OnClick()
	{
		string item = ArmoryEquipButton.itemName;
		GM.LevelAtt first = GM.intance.ItemKey[item + 1];
		InventoryManager inventory = Singleton<InventoryManager>.Instance;
		uint wallet = first.currency == "g" ? inventory.GetWallet() : first.currency == "z" ? inventory.GetWalletZuan() : inventory.GetWalletJifen();
		if (wallet < first.price)
		{
			Singleton<StoreManager>.Instance.BuyItem(item, first.price);
			return;
		}
		Register.intance.buywhat = "buyzhuangbei";
		Register.intance.Itemname = item;
		StartCoroutine(Purchasetonet.vigosspurchase(UIStoremanager_sc.icoinname, (uint)first.price, (int)GM.intance.GetItemID(item)));
	}
}
