using UnityEngine;

public class AchievementParams : MonoBehaviour
{
	public UITweener tweenScale;

	public void Setup(string title, string icon)
	{
		throw new System.NotImplementedException();
	}

	public void ShowAchievement()
	{
		tweenScale.ResetToBeginning();
		tweenScale.Play(true);
	}
}
