using System.Collections;
using UnityEngine;

/// <summary>
/// The level's results: the crests of the level's objective and of the coins, lit when met, then
/// the coins counted up over countTime seconds and the grade stamped last.
/// </summary>
public class ResultsScreen : UIDialogBox
{
	public UILabel objectiveLabel;
	public UISprite objectiveSprite;
	public UISprite coinsSprite;
	public UILabel coinsLabel;
	public UISprite gradeSprite;
	public float countTime;

	private LevelEnd.ResultsInfo results;

	public void SetUp(LevelEnd.ResultsInfo results)
	{
		this.results = results;
		ObjectivesManager objectives = Singleton<ObjectivesManager>.Instance;
		objectiveLabel.text = objectives.GetObjectiveText(results.objective);
		objectiveSprite.spriteName = objectives.ObjectiveSpriteName(results.objective, true, results.objectiveMet);
		coinsSprite.spriteName = objectives.ObjectiveSpriteName(ObjectivesManager.ObjectiveType.Coins, true, results.allCoins);
		coinsLabel.text = "0";
		gradeSprite.spriteName = string.Empty;
	}

	public void StartSequence()
	{
		StartCoroutine(CountCoins());
	}

	IEnumerator CountCoins()
	{
		for (float time = 0f; time < countTime; time += Time.deltaTime)
		{
			coinsLabel.text = ((int)(results.coins * time / countTime)).ToString();
			yield return null;
		}
		coinsLabel.text = results.coins.ToString();
		gradeSprite.spriteName = Singleton<UIManager>.Instance.GetGradeIcon(results.grade);
	}
}
