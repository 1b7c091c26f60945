using UnityEngine;

/// <summary>
/// The toast that shows an achievement just reached.
/// </summary>
public class AchievementParams : MonoBehaviour
{
	public UITweener tweenScale;
	public UILabel titleLabel;
	public UISprite iconSprite;

	public void Setup(string title, string icon)
	{
		titleLabel.text = title;
		iconSprite.spriteName = icon;
	}

	public void ShowAchievement()
	{
		tweenScale.ResetToBeginning();
		tweenScale.Play(true);
	}
}
