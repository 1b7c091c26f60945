using UnityEngine;

public class ResultsScreen : UIDialogBox
{
	public void SetUp(LevelEnd.ResultsInfo results)
	{
		throw new System.NotImplementedException();
	}

	public void StartSequence()
	{
		throw new System.NotImplementedException();
	}
}
