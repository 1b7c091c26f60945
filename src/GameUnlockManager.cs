using UnityEngine;

public class GameUnlockManager : Singleton<GameUnlockManager>
{
	public bool TimerStarted()
	{
		throw new System.NotImplementedException();
	}

	/// <summary>Seconds left of the offer.</summary>
	public long GetRemainingOfferTime()
	{
		throw new System.NotImplementedException();
	}

	public void TransactionsRestored()
	{
		throw new System.NotImplementedException();
	}
}
