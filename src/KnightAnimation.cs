using UnityEngine;

public class KnightAnimation : MonoBehaviour
{
	public void SetIdle()
	{
		throw new System.NotImplementedException();
	}
}
