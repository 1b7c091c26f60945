using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What the knight may do and carries in a run: its moves, the items it wears (at first those
/// equipped in the player's inventory), and the coins and fairies picked up, which a checkpoint
/// restart takes back to what they were there.
/// </summary>
public class KnightInventory : CheckpointBehavior
{
	public bool JumpAllowed;
	public bool DoubleJumpAllowed;
	public bool WallJumpAllowed;
	public bool AttackAllowed;
	public bool SlideAllowed;
	public bool ShieldAllowed;
	public int CoinCount;
	public AudioSet actionSFX;

	private int fairyCount;
	private int checkpointCoins;
	private int checkpointFairies;
	private List<string> equipped = new List<string>();

	void Start()
	{
		foreach (KeyValuePair<string, bool> item in Singleton<InventoryManager>.Instance.GetOwnedItems())
		{
			if (item.Value)
			{
				equipped.Add(item.Key);
			}
		}
	}

	/// <summary>
	/// A hazard the knight dealt with (a shot blocked or sent back) plays the knight's cheer.
	/// </summary>
	public void ActionSuccessful()
	{
		actionSFX.Play();
	}

	/// <summary>
	/// A pickup the knight reached: a fairy counts toward the fairy objective, anything else is a coin.
	/// </summary>
	public void Collect(GameObject pickup)
	{
		if (pickup.CompareTag("Fairy"))
		{
			fairyCount++;
			Singleton<TrackObjectives>.Instance.SetFairyCount(fairyCount);
		}
		else
		{
			CoinCount++;
			Singleton<TrackObjectives>.Instance.SetCoinCount(CoinCount);
		}
	}

	public void Equip(string item)
	{
		if (!equipped.Contains(item))
		{
			equipped.Add(item);
		}
	}

	public void Unequip(string item)
	{
		equipped.Remove(item);
	}

	public bool IsEquipped(string item)
	{
		return equipped.Contains(item);
	}

	public override void SaveState()
	{
		checkpointCoins = CoinCount;
		checkpointFairies = fairyCount;
	}

	public override void RestoreState()
	{
		CoinCount = checkpointCoins;
		fairyCount = checkpointFairies;
		Singleton<TrackObjectives>.Instance.SetCoinCount(CoinCount);
		Singleton<TrackObjectives>.Instance.SetFairyCount(fairyCount);
	}
}
