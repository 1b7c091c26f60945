using UnityEngine;

public class AchievementUnlocker : Singleton<AchievementUnlocker>
{
}
