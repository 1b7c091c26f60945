using UnityEngine;

/// <summary>
/// The offer to continue a tournament run after a fall, on the offer's dialog.
/// </summary>
public class TournamentContinueDialog : MonoBehaviour
{
	public static TournamentContinueDialog intance;

	void Awake()
	{
		intance = this;
	}

	/// <summary>
	/// The run goes on: the dialog closes with its accept value and each continue costs twice the
	/// one before.
	/// </summary>
	public void TutorialAccept()
	{
		Singleton<TournamentManager>.Instance.costToContinue *= 2;
		GetComponent<UIDialogBox>().Accept(0);
	}
}
