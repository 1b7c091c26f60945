using UnityEngine;

public class GameProgression : Singleton<GameProgression>
{
	/// <summary>
	/// The start's GoToPendingLevel goes on to the title screen.
	/// </summary>
	private string pendingLevel = "Title";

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

	/// <summary>
	/// The screens spawned for the level go with it.
	/// </summary>
	public void GoToLevel(string levelName)
	{
		Singleton<UIManager>.Instance.FlushLevelUI();
		Application.LoadLevel(levelName);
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
