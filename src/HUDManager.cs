using UnityEngine;

public class HUDManager : Singleton<HUDManager>
{
	public void SetObjective(ObjectivesManager.ObjectiveType objective)
	{
		throw new System.NotImplementedException();
	}

	public void SetTotalCollects(int total, bool show)
	{
		throw new System.NotImplementedException();
	}

	public void UpdateCollected(int collected)
	{
		throw new System.NotImplementedException();
	}

	public void UpdateCountdown(float duration, bool success)
	{
		throw new System.NotImplementedException();
	}

	public void HitBowling(bool strike, Transform pos)
	{
		throw new System.NotImplementedException();
	}

	public void AbilitiesChanged(KnightInventory inventory)
	{
		throw new System.NotImplementedException();
	}

	public void ShowTutorial(TutorialController.Topic topic)
	{
		throw new System.NotImplementedException();
	}

	public void ShowTutorialButton(TutorialController.Topic topic)
	{
		throw new System.NotImplementedException();
	}

	public void HideTutorial()
	{
		throw new System.NotImplementedException();
	}
}
