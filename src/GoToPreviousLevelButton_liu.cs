using UnityEngine;

public class GoToPreviousLevelButton_liu : MonoBehaviour
{
	public static GoToPreviousLevelButton_liu intance;

	void Awake()
	{
		intance = this;
	}

	public void Goback()
	{
		Singleton<GameProgression>.Instance.GoToPreviousLevel();
	}
}
