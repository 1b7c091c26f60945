using UnityEngine;

public class UIConfirmationBoxsc : UIDialogBox
{
	public void SetUp(string descriptText, string acceptText, string acceptText2, string titleText, bool showRewards, int coins, int arenaScores, int crystals, int itemId, int rewardId)
	{
		throw new System.NotImplementedException();
	}
}
