using UnityEngine;

/// <summary>
/// The tournament run: whether one is on, the stages cleared (indexadd), the score carried from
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
	/// The tutorial's continue is free: it takes back the rise in price that the continue made.
	/// </summary>
	public void JianShaoCostToContinue()
	{
		costToContinue /= 2;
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
