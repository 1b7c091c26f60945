using UnityEngine;

/// <summary>
/// Which scene the game goes to, and which level comes next.
/// </summary>
public class GameProgression : Singleton<GameProgression>
{
	/// <summary>
	/// The levels of the game, in the order they are played.
	/// </summary>
	public string[] levels = new string[0];

	/// <summary>
	/// The start's GoToPendingLevel goes on to the title screen.
	/// </summary>
	private string pendingLevel = "Title";
	private string previousLevel = "Title";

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
		return pendingLevel != null;
	}

	public string GetCurrentLevel()
	{
		return Application.loadedLevelName;
	}

	/// <summary>
	/// The screens spawned for the level go with it.
	/// </summary>
	public void GoToLevel(string levelName)
	{
		previousLevel = Application.loadedLevelName;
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

	/// <summary>
	/// The player's own knight in the equipment the server holds, with the profile, read as the
	/// player's own (as the ranking's PLAYERSHOWOWN reads it).
	/// </summary>
	public void GoToPlayershow()
	{
		GoToLevel("Playershow");
		test.intance.takePlayershowownT1 = true;
		StartCoroutine(Updateuserinfo.dravanixUserInfo((int)Singleton<BackendInterface>.Instance.GetUserID()));
	}

	/// <summary>
	/// The start screen of the level after the one played; outside the levels, of the first level
	/// not completed yet. With no such level, the level select.
	/// </summary>
	public void GoToNextLevel()
	{
		int next = System.Array.IndexOf(levels, GetCurrentLevel()) + 1;
		if (next == 0)
		{
			next = System.Array.FindIndex(levels, level => !Singleton<ObjectivesManager>.Instance.IsObjectiveCompleted(level, ObjectivesManager.ObjectiveType.CompleteLevel));
		}
		if (next < 0 || next >= levels.Length)
		{
			GoToLevelSelect();
		}
		else
		{
			Singleton<UIManager>.Instance.ShowLevelStart(levels[next], false, ObjectivesManager.ObjectiveType.CompleteLevel);
		}
	}

	/// <summary>
	/// The scene before the one showing.
	/// </summary>
	public void GoToPreviousLevel()
	{
		GoToLevel(previousLevel);
	}

	/// <summary>
	/// The level goes on again from its last checkpoint, or starts afresh when the checkpoint goes too.
	/// </summary>
	public void ResetLevel(bool resetCheckpoint)
	{
		if (resetCheckpoint)
		{
			GoToLevel(GetCurrentLevel());
		}
		else
		{
			Singleton<CheckpointRegistry>.Instance.RestoreCheckpoint();
		}
	}
}
