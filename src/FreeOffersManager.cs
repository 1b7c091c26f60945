using UnityEngine;

/// <summary>
/// Turns the points earned on the platform's offer wall into coins.
/// </summary>
public class FreeOffersManager : MonoBehaviour
{
	/// <summary>
	/// The callback and the message come only when coins were earned.
	/// </summary>
	public void CheckForEarnedCoins(System.Action<int> coinsEarnedCallback, bool showMessage)
	{
		int coins = PlatformTools.Instance.TakeEarnedPoints();
		if (coins > 0)
		{
			Singleton<InventoryManager>.Instance.Addcoin(3, coins, "积分墙");
			if (showMessage)
			{
				Singleton<UIManager>.Instance.ShowDialog(string.Format(Localization.Localize("GotNotesFormat"), coins.ToString("#,#")), "AcceptButton");
			}
			if (coinsEarnedCallback != null)
			{
				coinsEarnedCallback(coins);
			}
		}
	}
}
