using System.Collections;
using UnityEngine;
using com.elvodor.model;

/// <summary>
/// The tournament run: whether one is on, the stage reached (indexadd), the score carried from
/// stage to stage and the crystals the next continue costs.
/// </summary>
public class TournamentManager : Singleton<TournamentManager>
{
	public static int indexadd;

	public int costToContinue;

	public int CostToContinue
	{
		get { return costToContinue; }
	}

	public int LastScore { get; private set; }

	public bool TournamentActive { get; private set; }

	/// <summary>
	/// The stage scenes; the stage list picked from the table (GM.TourindexList) indexes them.
	/// </summary>
	public string[] levels = new string[0];

	/// <summary>
	/// The tournament screen's play: a run costs a point of the tournament's stamina, which the
	/// server takes (without one the offer to buy it shows). It starts on stage 1 with no score, at the table's revive
	/// price, on a stage list picked from the table.
	/// </summary>
	public void StartTournament()
	{
		if (TimeManager.tilizhi < 1)
		{
			test.intance.showTilisetscreen();
			return;
		}
		StartCoroutine(Jingjichang.dravanixEnterLevel(CmdId.ArenaLevel, 0, () =>
		{
			TournamentActive = true;
			indexadd = 1;
			LastScore = 0;
			costToContinue = GM.intance.TourFuhuo[1];
			GM.intance.randomFunindex(GM.intance.TourindexKey);
			Singleton<ObjectivesManager>.Instance.SelectedObjective = ObjectivesManager.ObjectiveType.Tournament;
			StartCoroutine(LoadStage());
		}));
	}

	/// <summary>
	/// A stage cleared: the coins taken go on without the 50 of each stage, which the next stage
	/// counts again, and the next stage of the list loads (after the last, the first again).
	/// </summary>
	public void NextStage()
	{
		LastScore = Singleton<TrackObjectives>.Instance.Total - (indexadd - 1) * 50;
		indexadd++;
		StartCoroutine(LoadStage());
	}

	/// <summary>
	/// The stage loads once the level-ready screen has shown its ravens.
	/// </summary>
	IEnumerator LoadStage()
	{
		string stage = levels[GM.intance.TourindexList[(indexadd - 1) % GM.intance.TourindexList.Count]];
		yield return new WaitForSeconds(Singleton<UIManager>.Instance.ShowLevelLoading(stage));
		Singleton<GameProgression>.Instance.GoToLevel(stage);
	}

	/// <summary>
	/// The tutorial's continue is free: it takes back the rise in price that the continue made.
	/// </summary>
	public void JianShaoCostToContinue()
	{
		costToContinue /= 2;
	}

	/// <summary>
	/// The run declined to go on: its stages go to the server, then QuitTournament.
	/// </summary>
	public void EndTournament()
	{
		StartCoroutine(Jingjichang.dravanixArena_Chapter_Finish(indexadd));
	}

	/// <summary>
	/// Ends the run and goes back to the tournament screen, which shows the run's stages and score
	/// (indexadd stays for it).
	/// </summary>
	public void QuitTournament()
	{
		TournamentActive = false;
		Singleton<GameProgression>.Instance.GoToTournament();
	}
}
