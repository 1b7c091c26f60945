using UnityEngine;

/// <summary>
/// One row of the tournament ranking: rank, name, stages, score, frame, avatar and background.
/// </summary>
public class AchievementEntryParamsc : MonoBehaviour
{
	public UILabel rankLabel;
	public UILabel nameLabel;
	public UILabel chaptersLabel;
	public UILabel scoreLabel;
	public UISprite frame;
	public UISprite icon;
	public UISprite background;
	public int user_ID;
	/// <summary>
	/// The rank as the player info screen shows it.
	/// </summary>
	public string mingcishow;

	/// <summary>
	/// The first three rows show their rank by the frame ("UI_Heroes_Frame_01" to "_03") and pass an
	/// empty rank, so their rank is read from the frame's last digit.
	/// </summary>
	public void Setup(string rank, string name, string chapters, string score, string frameSprite, string iconSprite, string backgroundSprite, int userId)
	{
		rankLabel.text = rank;
		nameLabel.text = name;
		chaptersLabel.text = chapters;
		scoreLabel.text = score;
		frame.spriteName = frameSprite;
		icon.spriteName = iconSprite;
		background.spriteName = backgroundSprite;
		user_ID = userId;
		mingcishow = rank != string.Empty ? rank : frameSprite.Substring(frameSprite.Length - 1);
	}
}
