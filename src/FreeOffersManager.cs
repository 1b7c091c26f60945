using UnityEngine;

public class FreeOffersManager : MonoBehaviour
{
	public void CheckForEarnedCoins(System.Action<int> coinsEarnedCallback, bool showMessage)
	{
		throw new System.NotImplementedException();
	}
}
