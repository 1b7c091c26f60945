using System.Collections;
using UnityEngine;

/// <summary>
/// A level's start screen: the objective to play it for, and the stamina a start costs.
/// </summary>
public class LevelSelectScreen : UIDialogBox
{
	public static LevelSelectScreen instance;

	public UILabel titleLabel;
	public UILabel staminaLabel;
	/// <summary>
	/// The objective crests, beside the objectives they stand for; the first is completing the level.
	/// </summary>
	public UILevelStartSelection[] selections;
	public ObjectivesManager.ObjectiveType[] objectives;
	public int staminaCost = 1;

	private string levelName;

	public override void Awake()
	{
		base.Awake();
		instance = this;
	}

	/// <summary>
	/// Every objective but completing the level opens once the level is completed; a forced
	/// selection leaves only that one.
	/// </summary>
	public void Setup(string levelName, bool forceSelection, ObjectivesManager.ObjectiveType selection)
	{
		this.levelName = levelName;
		titleLabel.text = Localization.Localize(levelName);
		ObjectivesManager objectivesManager = Singleton<ObjectivesManager>.Instance;
		bool levelCompleted = objectivesManager.IsObjectiveCompleted(levelName, ObjectivesManager.ObjectiveType.CompleteLevel);
		for (int i = 0; i < selections.Length; i++)
		{
			ObjectivesManager.ObjectiveType type = objectives[i];
			bool unlocked = forceSelection ? type == selection : i == 0 || levelCompleted;
			selections[i].UpdateStatus(type, objectivesManager.IsObjectiveCompleted(levelName, type), unlocked, forceSelection ? type == selection : i == 0);
		}
	}

	void Update()
	{
		staminaLabel.text = TimeManager.tilizhi_PVE + "/" + TimeManager.intance.tilishangxian_PVE;
	}

	/// <summary>
	/// Starts the level for the chosen objective, with the chosen helper when Register.isassist,
	/// once the server has charged the start; without the stamina it costs, the offer to buy
	/// stamina shows instead.
	/// </summary>
	public void GogoLevelnow(int value)
	{
		if (TimeManager.tilizhi_PVE < staminaCost)
		{
			test.intance.showTilisetscreen();
			return;
		}
		uint assist = Register.intance.isassist ? (uint)Player_assist.useridnow : 0;
		uint level = (uint)System.Array.IndexOf(Singleton<GameProgression>.Instance.levels, levelName) + 1;
		Singleton<GameProgression>.Instance.StartCoroutine(Jingjichang.dravanixEnterLevel(level, assist, () =>
		{
			test.intance.haoyouxiezhuT = assist != 0;
			test.intance.levelstartacceptT = true;
			test.intance.Teshuguanqia = Singleton<ObjectivesManager>.Instance.SelectedObjective.ToString();
			Accept(value);
			Singleton<GameProgression>.Instance.StartCoroutine(LoadBehindReadyScreen());
		}));
	}

	/// <summary>
	/// The level loads once the level-ready screen has shown its ravens.
	/// </summary>
	IEnumerator LoadBehindReadyScreen()
	{
		yield return new WaitForSeconds(Singleton<UIManager>.Instance.ShowLevelLoading(levelName));
		Singleton<GameProgression>.Instance.GoToLevel(levelName);
	}
}
