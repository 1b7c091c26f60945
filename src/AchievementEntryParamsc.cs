using UnityEngine;

public class AchievementEntryParamsc : MonoBehaviour
{
	public int user_ID;
	public string mingcishow;

	public void Setup(string rank, string name, string chapters, string score, string frameSprite, string iconSprite, string backgroundSprite, int userId)
	{
		throw new System.NotImplementedException();
	}
}
