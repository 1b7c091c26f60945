/*
 * Reacts only to colliders whose parent has a RollingRock. It optionally calls StoppedRolling,
 * shakes any CameraShaker here and plays sfxSet. Unless doNotDestroy is set, it then removes
 * itself through CheckpointRegistry.
 */
using UnityEngine;

public class TriggerCameraShake : MonoBehaviour 
{
	public AudioSet sfxSet;
	private void OnTriggerEnter(Collider other)
	{
		Logger.Log(other + " collidre");
		GameObject go = other.gameObject;
		
		// Only rolling rocks shake the camera; a collider with no parent is none.
		RollingRock rock = go.transform.parent != null ? go.transform.parent.GetComponent<RollingRock>() : null;
		if(rock != null)
		{
			if( stopRolling )
			{
				rock.StoppedRolling();
			}
			ShakeCamera();
		}
	}
	
	public void ShakeCamera()
	{
		CameraShaker shaker = GetComponent<CameraShaker>();
		if(shaker)
		{
			shaker.Shake();
		}
		
		sfxSet.Play();
		if(!doNotDestroy)
		{
			Singleton<CheckpointRegistry>.Instance.DestroyObject(gameObject);
		}
	}

	public bool doNotDestroy;
	public bool stopRolling;
}
