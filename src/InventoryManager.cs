using System;
using System.Collections.Generic;
using UnityEngine;
using com.elvodor.model;

/// <summary>
/// The player's wallets, items, progress flags and settings, held in the save message that is
/// synced with the server.
/// </summary>
public class InventoryManager : Singleton<InventoryManager>
{
	public enum LevelGrade
	{
		C,
		B,
		A,
		S
	}

	[Serializable]
	public class SaveData { }

	public enum ConfigurableKey { }

	public enum SpecialEvents { }

	public enum Count
	{
		ArmoryPurchases
	}

	KnightmareSaveData data = new KnightmareSaveData();

	#region Save data

	public void InitFromUserinfo(KnightmareSaveData save, UserInfo userInfo)
	{
		throw new NotImplementedException();
	}

	public void FromNetData(KnightmareSaveData save)
	{
		throw new NotImplementedException();
	}

	public KnightmareSaveData GetSaveData()
	{
		throw new NotImplementedException();
	}

	public KnightmareSaveData GetForceData()
	{
		throw new NotImplementedException();
	}

	public string SerializeTransactions()
	{
		throw new NotImplementedException();
	}

	public void ClearTransactions()
	{
		throw new NotImplementedException();
	}

	public void NetworkSaveCompletedWithoutUpdates()
	{
		throw new NotImplementedException();
	}

	public void Clear()
	{
		throw new NotImplementedException();
	}

	#endregion

	#region Wallet and items

	public uint GetWallet()
	{
		return data.coins;
	}

	public uint GetWalletZuan()
	{
		return data.crystals;
	}

	public uint GetWalletJifen()
	{
		return data.scores;
	}

	public void Addcoin(int type, int amount, string reason)
	{
		throw new NotImplementedException();
	}

	public bool Buycontinue(int currency, uint price)
	{
		throw new NotImplementedException();
	}

	public bool BuyItem(string item, uint cost)
	{
		throw new NotImplementedException();
	}

	public Dictionary<string, bool> GetOwnedItems()
	{
		return data.owned_items;
	}

	public bool GetEquipped(string item)
	{
		bool equipped;
		return data.owned_items.TryGetValue(item, out equipped) && equipped;
	}

	public void SetEquipped(string item, bool equipped)
	{
		data.owned_items[item] = equipped;
	}

	#endregion

	#region Progress

	public uint GetotherData(string key)
	{
		uint value;
		return data.other_data.TryGetValue(key, out value) ? value : 0u;
	}

	public void SetotherData(string key, uint value)
	{
		data.other_data[key] = value;
	}

	public void SetotherData(string key, int value)
	{
		SetotherData(key, (uint)value);
	}

	public float GetAchievementStatus(string key)
	{
		float value;
		return data.achievement_status.TryGetValue(key, out value) ? value : 0f;
	}

	public int GetAchievementStatus_items(string key)
	{
		return (int)GetAchievementStatus(key);
	}

	public void SetAchievementStatus(string key, float value)
	{
		data.achievement_status[key] = value;
	}

	/// <summary>
	/// string.Empty when nothing is stored under key.
	/// </summary>
	public string GetUser(string key)
	{
		string value;
		return data.user_data.TryGetValue(key, out value) ? value : string.Empty;
	}

	public void SetUser(string key, int value)
	{
		throw new NotImplementedException();
	}

	public int GetCount(Count count)
	{
		int value;
		return data.counts.TryGetValue((int)count, out value) ? value : 0;
	}

	public void IncrementCount(Count count)
	{
		data.counts[(int)count] = GetCount(count) + 1;
	}

	public bool GetEvent(SpecialEvents specialEvent)
	{
		bool value;
		return data.events.TryGetValue((int)specialEvent, out value) && value;
	}

	public void SetEvent(SpecialEvents specialEvent, bool value)
	{
		data.events[(int)specialEvent] = value;
	}

	public long GetOfferTimeStart()
	{
		return data.offer_time_start;
	}

	public bool GetUnlockedFullGame()
	{
		return data.unlocked_full_game;
	}

	#endregion

	#region Settings

	public bool GetSoundOn()
	{
		return data.sound_on;
	}

	public void SetSoundOn(bool on)
	{
		data.sound_on = on;
	}

	public bool GetMusicOn()
	{
		return data.music_on;
	}

	public void SetMusicOn(bool on)
	{
		data.music_on = on;
	}

	public bool GetCheckpointsOn()
	{
		return data.checkpoints_on;
	}

	public void SetCheckpointsOn(bool on)
	{
		data.checkpoints_on = on;
	}

	public double GetSampledQualityMean()
	{
		return data.sampled_quality_mean;
	}

	public void SetSampledQualityMean(double mean)
	{
		data.sampled_quality_mean = mean;
	}

	public double GetSampledQualityDeviation()
	{
		return data.sampled_quality_deviation;
	}

	public void SetSampledQualityDeviation(double deviation)
	{
		data.sampled_quality_deviation = deviation;
	}

	/// <summary>
	/// A null key from SetControllerMapping restores the default mapping.
	/// </summary>
	public string GetControllerMapping(ConfigurableKey key)
	{
		throw new NotImplementedException();
	}

	public void SetControllerMapping(ConfigurableKey key, string keyName)
	{
		throw new NotImplementedException();
	}

	#endregion
}
