using UnityEngine;

public class CheckpointRegistry : Singleton<CheckpointRegistry>
{
	public void DestroyObject(GameObject obj)
	{
		throw new System.NotImplementedException();
	}
}
