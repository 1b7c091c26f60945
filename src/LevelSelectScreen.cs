using UnityEngine;

public class LevelSelectScreen : UIDialogBox
{
	public static LevelSelectScreen instance;

	public override void Awake()
	{
		base.Awake();
		instance = this;
	}

	public void Setup(string levelName, bool forceSelection, ObjectivesManager.ObjectiveType selection)
	{
		throw new System.NotImplementedException();
	}

	public void GogoLevelnow(int value)
	{
		throw new System.NotImplementedException();
	}
}
