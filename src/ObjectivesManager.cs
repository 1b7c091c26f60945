using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The objective picked for the next level, and the objectives met in each level. A met objective is
/// kept with the player's saved state under "objective_" + level + "_" + type, so it goes to the
/// server with the rest of the state.
/// </summary>
public class ObjectivesManager : Singleton<ObjectivesManager>
{
	public enum ObjectiveType { CompleteLevel, Coins, RedCoins, DeathCoins, Roll, Bowling, Fairy, Rain, Pacifist, Tournament }

	/// <summary>
	/// The crest of each objective, in the order of ObjectiveType.
	/// </summary>
	static readonly string[] crests = { "crest_flag", "crest_coins", "crest_diamond", "crest_deathCoin", "crest_roll", "crest_bowling", "crest_net", "crest_umbrella", "crest_peace", "crest_tournament" };

	const string KEY = "objective_";

	public ObjectiveType SelectedObjective;

	/// <summary>
	/// Objectives met over all levels.
	/// </summary>
	public int ObjectivesComplete
	{
		get { return Count(string.Empty); }
	}

	public bool IsObjectiveCompleted(string levelName, ObjectiveType type)
	{
		return Singleton<InventoryManager>.Instance.GetotherData(KEY + levelName + "_" + type) != 0;
	}

	public void CompleteObjective(string levelName, ObjectiveType type)
	{
		Singleton<InventoryManager>.Instance.SetotherData(KEY + levelName + "_" + type, 1);
	}

	/// <summary>
	/// Levels in which this objective is met.
	/// </summary>
	public int CountTotalCompletedObjectivesByType(ObjectiveType type)
	{
		return Count("_" + type);
	}

	public string GetObjectiveText(ObjectiveType type)
	{
		return Localization.Localize("Objective" + type);
	}

	/// <summary>
	/// The objective's crest, lit ("_on") once met; a locked objective shows the lock.
	/// </summary>
	public string ObjectiveSpriteName(ObjectiveType type, bool unlocked, bool completed)
	{
		if (!unlocked)
		{
			return "crest_locked";
		}
		return crests[(int)type] + (completed ? "_on" : "_off");
	}

	int Count(string suffix)
	{
		int count = 0;
		foreach (KeyValuePair<string, uint> pair in Singleton<InventoryManager>.Instance.GetSaveData().other_data)
		{
			if (pair.Key.StartsWith(KEY) && pair.Key.EndsWith(suffix) && pair.Value != 0)
			{
				count++;
			}
		}
		return count;
	}
}
