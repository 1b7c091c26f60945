using UnityEngine;

public class LevelCheckpoint : MonoBehaviour
{
}
