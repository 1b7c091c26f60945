using UnityEngine;

public class TournamentContinueDialog : MonoBehaviour
{
	public static TournamentContinueDialog intance;

	void Awake()
	{
		intance = this;
	}

	public void TutorialAccept()
	{
		throw new System.NotImplementedException();
	}
}
