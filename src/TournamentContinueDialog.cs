using UnityEngine;

/// <summary>
/// The offer to continue a tournament run after a fall: accepted, the knight goes on from the last
/// checkpoint; declined, the run ends and its record goes to the server.
/// </summary>
public class TournamentContinueDialog : UIDialogBox
{
	public static TournamentContinueDialog intance;

	public override void Awake()
	{
		base.Awake();
		intance = this;
	}

	/// <summary>
	/// The run goes on: the dialog closes with its accept value and each continue costs twice the
	/// one before.
	/// </summary>
	public void TutorialAccept()
	{
		Singleton<TournamentManager>.Instance.costToContinue *= 2;
		Accept(0);
	}

	protected override void CloseWithValue(int value)
	{
		Singleton<GameProgression>.Instance.ResetLevel(false);
	}

	public override void Cancel()
	{
		base.Cancel();
		Singleton<TournamentManager>.Instance.EndTournament();
	}
}
