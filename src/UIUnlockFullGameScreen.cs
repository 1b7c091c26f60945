using UnityEngine;

/// <summary>
/// The trial's unlock: its button asks billing for the unlock (the special offer while it runs).
/// Whatever billing answers, the game unlocks only if billing counts the unlock as bought; then
/// the dialog closes and the main menu shows the new state.
/// </summary>
public class UIUnlockFullGameScreen : UIDialogBox
{
	private System.Action completeCallback;

	public void Setup(System.Action completeCallback)
	{
		this.completeCallback = completeCallback;
	}

	public override void Accept(int value)
	{
		PurchaseManager.SKUType sku = Singleton<GameUnlockManager>.Instance.GetRemainingOfferTime() > 0 ? PurchaseManager.SKUType.SpecialOfferUnlock : PurchaseManager.SKUType.BookUnlock;
		Singleton<BillingManager>.Instance.Purchase(Singleton<PurchaseManager>.Instance.GetPurchasableItem(sku).Id, result =>
		{
			Singleton<GameUnlockManager>.Instance.TransactionsRestored();
			base.Accept(value);
		});
	}

	protected override void CloseWithValue(int value)
	{
		UIMainMenu menu = FindObjectOfType(typeof(UIMainMenu)) as UIMainMenu;
		if (menu != null)
		{
			menu.UpdateStatus();
		}
		if (completeCallback != null)
		{
			completeCallback();
		}
	}
}
