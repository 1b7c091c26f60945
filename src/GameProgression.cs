using UnityEngine;

public class GameProgression : Singleton<GameProgression>
{
	private string pendingLevel;

	public string PendingLevel
	{
		get { return pendingLevel; }
	}

	public void ClearPendingLevel()
	{
		pendingLevel = null;
	}

	public bool LoadInProgress()
	{
		throw new System.NotImplementedException();
	}

	public string GetCurrentLevel()
	{
		throw new System.NotImplementedException();
	}

	public void GoToLevel(string levelName)
	{
		throw new System.NotImplementedException();
	}

	public void GoToTitle()
	{
		GoToLevel("Title");
	}

	public void GoToLevelSelect()
	{
		GoToLevel("LevelSelect");
	}

	public void GoToStore()
	{
		GoToLevel("Store");
	}

	public void GoToTournament()
	{
		GoToLevel("Tournament");
	}

	public void GoToPlayershow()
	{
		throw new System.NotImplementedException();
	}

	public void GoToNextLevel()
	{
		throw new System.NotImplementedException();
	}

	public void GoToPreviousLevel()
	{
		throw new System.NotImplementedException();
	}

	public void ResetLevel(bool resetCheckpoint)
	{
		throw new System.NotImplementedException();
	}
}
