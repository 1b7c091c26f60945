using UnityEngine;

public class FollowCameraScript : MonoBehaviour
{
	public void SetShake(float magnitude, float jitterDuration)
	{
		throw new System.NotImplementedException();
	}
}
