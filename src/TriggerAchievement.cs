/*
 * Reports achievementName to AchievementUnlocker whenever anything enters this trigger.
 */
using UnityEngine;

public class TriggerAchievement : MonoBehaviour 
{
	public string achievementName;

	private void OnTriggerEnter()
	{
		Singleton<AchievementUnlocker>.Instance.TriggeredAchievement(achievementName);
	}
}
