using UnityEngine;

public class GameFlowController : Singleton<GameFlowController>
{
	public bool TutorialOn;

	public void Unpause()
	{
		throw new System.NotImplementedException();
	}
}
