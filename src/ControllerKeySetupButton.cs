using UnityEngine;

public class ControllerKeySetupButton : MonoBehaviour
{
	public void Conflict()
	{
		throw new System.NotImplementedException();
	}

	public void Finished()
	{
		throw new System.NotImplementedException();
	}
}
