using UnityEngine;

public class LevelSelectScreen : MonoBehaviour
{
}
