using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine;
using com.elvodor.model;

/// <summary>
/// The player's wallets, items, progress flags and settings, held in the save message that is
/// synced with the server. Every change is kept on the device at once and handed to the backend
/// as a save once the first sync with the server is done.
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

	/// <summary>
	/// The gamepad actions the player can map, in the order of Constants.ActionKeyMap.
	/// </summary>
	public enum ConfigurableKey
	{
		Jump,
		Sword,
		Slide,
		ShieldUp
	}

	/// <summary>
	/// The social offers of the free-offers screen, each granted once.
	/// </summary>
	public enum SpecialEvents
	{
		FacebookLike,
		TwitterFollow,
		GooglePlus1
	}

	public enum Count
	{
		ArmoryPurchases
	}

	/// <summary>
	/// One wallet change: currency 1 crystals, 2 arena scores, 3 coins; an item bought names the
	/// item as its reason.
	/// </summary>
	[Serializable]
	public class Transaction
	{
		public int currency;
		public long amount;
		public string reason;
	}

	const string PREFS_KEY = "inventory";

	/// <summary>
	/// The arrows, as Constants.ActionToKey maps the actions; indexed by ConfigurableKey.
	/// </summary>
	static readonly string[] defaultKeys = { "up", "right", "down", "left" };

	KnightmareSaveData data = new KnightmareSaveData();
	List<Transaction> transactions = new List<Transaction>();
	/// <summary>Changes made so far, those the save in flight carries, and those the server holds.</summary>
	int changes, changesSent, changesSaved;

	void Awake()
	{
		string saved = PlayerPrefs.GetString(PREFS_KEY, string.Empty);
		Take(saved.Length > 0 ? ProtoBuf.Serializer.Deserialize<KnightmareSaveData>(new MemoryStream(Convert.FromBase64String(saved))) : new KnightmareSaveData());
	}

	/// <summary>
	/// Nothing goes to the server before the first sync, so a save never overwrites a state that
	/// has not been read yet.
	/// </summary>
	void Update()
	{
		if (changesSaved != changes && Singleton<BackendInterface>.Exists && BackendInterface.Instance.FirstSyncComplete && BackendInterface.Instance.CanSaveGameState())
		{
			changesSent = changes;
			BackendInterface.Instance.SaveGameState(true, false);
		}
	}

	/// <summary>
	/// Replaces the state; the trial's offer timer starts with a state that has none.
	/// </summary>
	void Take(KnightmareSaveData save)
	{
		data = save;
		if (data.offer_time_start == 0)
		{
			data.offer_time_start = Utils.TimeSinceEpoch();
		}
		Store();
	}

	void Store()
	{
		MemoryStream stream = new MemoryStream();
		ProtoBuf.Serializer.Serialize(stream, data);
		PlayerPrefs.SetString(PREFS_KEY, Convert.ToBase64String(stream.ToArray()));
		PlayerPrefs.Save();
	}

	void Changed()
	{
		Store();
		changes++;
	}

	#region Save data

	/// <summary>
	/// The wallets come from the login's user info, the rest from the saved state it carries.
	/// </summary>
	public void InitFromUserinfo(KnightmareSaveData save, UserInfo userInfo)
	{
		save.coins = (uint)userInfo.coins;
		save.crystals = (uint)userInfo.crystal;
		save.scores = (uint)userInfo.arena_score;
		Take(save);
	}

	public void FromNetData(KnightmareSaveData save)
	{
		Take(save);
	}

	public KnightmareSaveData GetSaveData()
	{
		return data;
	}

	/// <summary>
	/// The whole state, for a save that overwrites the server's copy.
	/// </summary>
	public KnightmareSaveData GetForceData()
	{
		return data;
	}

	/// <summary>
	/// The wallet changes since the last ClearTransactions as a JSON array; "[]" when there are none.
	/// </summary>
	public string SerializeTransactions()
	{
		return JsonSerializer.Serialize(transactions, new JsonSerializerOptions { IncludeFields = true });
	}

	public void ClearTransactions()
	{
		transactions.Clear();
	}

	/// <summary>
	/// The save's round trip is over and the server sent nothing back: it holds the state as sent,
	/// and changes made since go with the next save.
	/// </summary>
	public void NetworkSaveCompletedWithoutUpdates()
	{
		changesSaved = changesSent;
	}

	public void Clear()
	{
		transactions.Clear();
		Take(new KnightmareSaveData());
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

	uint GetWallet(int currency)
	{
		return currency == 1 ? data.crystals : currency == 2 ? data.scores : data.coins;
	}

	void Pay(int currency, long amount, string reason)
	{
		uint value = (uint)(GetWallet(currency) + amount);
		if (currency == 1)
		{
			data.crystals = value;
		}
		else if (currency == 2)
		{
			data.scores = value;
		}
		else
		{
			data.coins = value;
		}
		Transaction transaction = new Transaction();
		transaction.currency = currency;
		transaction.amount = amount;
		transaction.reason = reason;
		transactions.Add(transaction);
		Changed();
	}

	/// <summary>
	/// type 1 crystals, 2 arena scores, 3 coins, 4 coins counted in ten thousands (万).
	/// </summary>
	public void Addcoin(int type, int amount, string reason)
	{
		if (type == 4)
		{
			Pay(3, amount * 10000L, reason);
		}
		else
		{
			Pay(type, amount, reason);
		}
	}

	/// <summary>
	/// Takes the price from the wallet of the currency (1 crystals, 2 arena scores, 3 coins, as
	/// GM.ReturnCurrentID gives them); false and nothing taken when the wallet is short.
	/// </summary>
	public bool Buycontinue(int currency, uint price)
	{
		if (GetWallet(currency) < price)
		{
			return false;
		}
		Pay(currency, -(long)price, null);
		return true;
	}

	/// <summary>
	/// Paid in the currency the store shows for the item (UIStoremanager_sc.icoinname); the item
	/// is then owned, not yet equipped.
	/// </summary>
	public bool BuyItem(string item, uint cost)
	{
		int currency = UIStoremanager_sc.icoinname == "icon_coins" ? 3 : UIStoremanager_sc.icoinname == "zuanshi" ? 1 : 2;
		if (GetWallet(currency) < cost)
		{
			return false;
		}
		if (!data.owned_items.ContainsKey(item))
		{
			SetEquipped(item, false);
		}
		Pay(currency, -(long)cost, item);
		return true;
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

	/// <summary>
	/// An item owned from now on is at its first level, which the strengthening goes on from.
	/// </summary>
	public void SetEquipped(string item, bool equipped)
	{
		if (!data.owned_items.ContainsKey(item))
		{
			data.achievement_status[item + "itemlevel"] = 1;
		}
		data.owned_items[item] = equipped;
		Changed();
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
		Changed();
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
		Changed();
	}

	/// <summary>
	/// string.Empty when nothing is stored under key.
	/// </summary>
	public string GetUser(string key)
	{
		string value;
		return data.user_data.TryGetValue(key, out value) ? value : string.Empty;
	}

	/// <summary>
	/// The value picks an avatar frame: 0 is "UI_PlayerInfo_Frame", n the frame numbered n + 1.
	/// </summary>
	public void SetUser(string key, int value)
	{
		data.user_data[key] = "UI_PlayerInfo_Frame" + (value == 0 ? string.Empty : (value + 1).ToString());
		Changed();
	}

	public int GetCount(Count count)
	{
		int value;
		return data.counts.TryGetValue((int)count, out value) ? value : 0;
	}

	public void IncrementCount(Count count)
	{
		data.counts[(int)count] = GetCount(count) + 1;
		Changed();
	}

	public bool GetEvent(SpecialEvents specialEvent)
	{
		bool value;
		return data.events.TryGetValue((int)specialEvent, out value) && value;
	}

	public void SetEvent(SpecialEvents specialEvent, bool value)
	{
		data.events[(int)specialEvent] = value;
		Changed();
	}

	public long GetOfferTimeStart()
	{
		return data.offer_time_start;
	}

	public bool GetUnlockedFullGame()
	{
		return data.unlocked_full_game;
	}

	/// <summary>
	/// Only GameUnlockManager calls this, for a purchase that billing counts.
	/// </summary>
	public void UnlockFullGame()
	{
		data.unlocked_full_game = true;
		Changed();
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
		Changed();
	}

	public bool GetMusicOn()
	{
		return data.music_on;
	}

	public void SetMusicOn(bool on)
	{
		data.music_on = on;
		Changed();
	}

	public bool GetCheckpointsOn()
	{
		return data.checkpoints_on;
	}

	public void SetCheckpointsOn(bool on)
	{
		data.checkpoints_on = on;
		Changed();
	}

	public double GetSampledQualityMean()
	{
		return data.sampled_quality_mean;
	}

	public void SetSampledQualityMean(double mean)
	{
		data.sampled_quality_mean = mean;
		Changed();
	}

	public double GetSampledQualityDeviation()
	{
		return data.sampled_quality_deviation;
	}

	public void SetSampledQualityDeviation(double deviation)
	{
		data.sampled_quality_deviation = deviation;
		Changed();
	}

	/// <summary>
	/// A key with no mapping of its own answers its default arrow.
	/// </summary>
	public string GetControllerMapping(ConfigurableKey key)
	{
		string keyName;
		return data.controller_mapping.TryGetValue((int)key, out keyName) ? keyName : defaultKeys[(int)key];
	}

	/// <summary>
	/// A null key name restores the default mapping.
	/// </summary>
	public void SetControllerMapping(ConfigurableKey key, string keyName)
	{
		if (keyName == null)
		{
			data.controller_mapping.Remove((int)key);
		}
		else
		{
			data.controller_mapping[(int)key] = keyName;
		}
		Changed();
	}

	#endregion
}
