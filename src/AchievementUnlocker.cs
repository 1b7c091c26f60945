using UnityEngine;

public class AchievementUnlocker : Singleton<AchievementUnlocker>
{
	public void TriggeredAchievement(string achievementName)
	{
		throw new System.NotImplementedException();
	}

	public void CheckNumberOfArmorTypesOwned(bool notify)
	{
		throw new System.NotImplementedException();
	}

	public string GetTitle(string achievementName)
	{
		throw new System.NotImplementedException();
	}

	/// <summary>The icon's sprite name.</summary>
	public string GetIcon(string achievementName)
	{
		throw new System.NotImplementedException();
	}
}
