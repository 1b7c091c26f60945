using UnityEngine;

public class AchievementParams : MonoBehaviour
{
}
