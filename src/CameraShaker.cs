using UnityEngine;

public class CameraShaker : MonoBehaviour
{
	public void Shake()
	{
		throw new System.NotImplementedException();
	}
}
