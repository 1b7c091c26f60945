using UnityEngine;

public class RollingRock : MonoBehaviour
{
	public void StoppedRolling()
	{
		throw new System.NotImplementedException();
	}
}
