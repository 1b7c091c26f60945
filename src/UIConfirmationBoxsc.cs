using UnityEngine;

/// <summary>
/// The mail and reward dialog: a text with a title and, for a reward, what it gives with the button
/// that takes it ("reward_lingqu"). It shows itself when set up.
/// </summary>
public class UIConfirmationBoxsc : UIDialogBox
{
	public UILabel descriptionLabel;
	public UILabel titleLabel;
	public GameObject rewards;
	public UILabel coinsLabel;
	public UILabel arenaScoresLabel;
	public UILabel crystalsLabel;

	public void SetUp(string descriptText, string acceptText, string acceptText2, string titleText, bool showRewards, int coins, int arenaScores, int crystals, int itemId, int rewardId)
	{
		descriptionLabel.text = descriptText;
		titleLabel.text = titleText ?? string.Empty;
		rewards.SetActive(showRewards);
		coinsLabel.text = coins.ToString();
		arenaScoresLabel.text = arenaScores.ToString();
		crystalsLabel.text = crystals.ToString();
		Singleton<WindowManager>.Instance.ShowDialog(this);
	}
}
