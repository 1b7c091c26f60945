using UnityEngine;

public class LevelCheckpoint : MonoBehaviour
{
	public GameObject spawnWindupKeyPosition;
}
