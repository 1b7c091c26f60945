using System;
using UnityEngine;

/// <summary>
/// The achievements as set on the object. An achievement's status in the inventory counts up to
/// 100, which marks it reached; it is reached once.
/// </summary>
public class AchievementUnlocker : Singleton<AchievementUnlocker>
{
	[Serializable]
	public class Achievement
	{
		public string name;
		/// <summary>The language key of its title.</summary>
		public string title;
		/// <summary>The icon's sprite name.</summary>
		public string icon;
		/// <summary>Reached by owning this many kinds of armor; 0 for one that a trigger reports.</summary>
		public int armorTypes;
	}

	public Achievement[] achievements = new Achievement[0];

	/// <summary>
	/// Marks the achievement reached and shows its toast; one already reached is left alone.
	/// </summary>
	public void TriggeredAchievement(string achievementName)
	{
		if (Singleton<InventoryManager>.Instance.GetAchievementStatus(achievementName) < 100f)
		{
			Singleton<InventoryManager>.Instance.SetAchievementStatus(achievementName, 100f);
			Singleton<UIManager>.Instance.ShowAchievement(achievementName);
		}
	}

	/// <summary>
	/// Sets the armor achievements' progress from the items owned; with notify, one that is now
	/// reached shows its toast.
	/// </summary>
	public void CheckNumberOfArmorTypesOwned(bool notify)
	{
		int owned = Singleton<InventoryManager>.Instance.GetOwnedItems().Count;
		foreach (Achievement achievement in achievements)
		{
			if (achievement.armorTypes > 0)
			{
				if (owned >= achievement.armorTypes && notify)
				{
					TriggeredAchievement(achievement.name);
				}
				else if (Singleton<InventoryManager>.Instance.GetAchievementStatus(achievement.name) < 100f)
				{
					Singleton<InventoryManager>.Instance.SetAchievementStatus(achievement.name, Mathf.Min(100f, 100f * owned / achievement.armorTypes));
				}
			}
		}
	}

	public string GetTitle(string achievementName)
	{
		return Localization.Localize(Find(achievementName).title);
	}

	/// <summary>The icon's sprite name.</summary>
	public string GetIcon(string achievementName)
	{
		return Find(achievementName).icon;
	}

	Achievement Find(string achievementName)
	{
		return Array.Find(achievements, a => a.name == achievementName);
	}
}
