using UnityEngine;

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

	public void JianShaoCostToContinue()
	{
		throw new System.NotImplementedException();
	}

	public void QuitTournament()
	{
		throw new System.NotImplementedException();
	}
}
