using UnityEngine;

public class LevelSelectUIController : MonoBehaviour
{
}
