using UnityEngine;

public class CheckpointRegistry : Singleton<CheckpointRegistry>
{
}
