using UnityEngine;

/// <summary>
/// The free trial: the game stays locked until billing counts a purchase of the unlock, and the
/// special unlock offer runs for a fixed time from the offer timer's start.
/// </summary>
public class GameUnlockManager : Singleton<GameUnlockManager>
{
	/// <summary>Seconds the special offer lasts: three days.</summary>
	const long OFFER_LENGTH = 3 * 24 * 60 * 60;

	public bool TimerStarted()
	{
		return Singleton<InventoryManager>.Instance.GetOfferTimeStart() != 0;
	}

	/// <summary>Seconds left of the offer.</summary>
	public long GetRemainingOfferTime()
	{
		long remaining = Singleton<InventoryManager>.Instance.GetOfferTimeStart() + OFFER_LENGTH - Utils.TimeSinceEpoch();
		return remaining > 0 ? remaining : 0;
	}

	/// <summary>
	/// After billing has restored the player's purchases, the game unlocks if one of them is the
	/// unlock, bought at full price or on the offer.
	/// </summary>
	public void TransactionsRestored()
	{
		if (Singleton<PurchaseManager>.Instance.GetPurchased(PurchaseManager.SKUType.BookUnlock) || Singleton<PurchaseManager>.Instance.GetPurchased(PurchaseManager.SKUType.SpecialOfferUnlock))
		{
			Singleton<InventoryManager>.Instance.UnlockFullGame();
		}
	}
}
