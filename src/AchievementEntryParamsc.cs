using UnityEngine;

public class AchievementEntryParamsc : MonoBehaviour
{
}
