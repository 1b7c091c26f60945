using UnityEngine;

public class ObjectivesManager : Singleton<ObjectivesManager>
{
	public enum ObjectiveType { CompleteLevel, Coins, RedCoins, DeathCoins, Roll, Bowling, Fairy, Rain, Pacifist, Tournament }

	public ObjectiveType SelectedObjective;

	public int ObjectivesComplete
	{
		get { throw new System.NotImplementedException(); }
	}

	public bool IsObjectiveCompleted(string levelName, ObjectiveType type)
	{
		throw new System.NotImplementedException();
	}

	public int CountTotalCompletedObjectivesByType(ObjectiveType type)
	{
		throw new System.NotImplementedException();
	}

	public string GetObjectiveText(ObjectiveType type)
	{
		throw new System.NotImplementedException();
	}

	public string ObjectiveSpriteName(ObjectiveType type, bool unlocked, bool completed)
	{
		throw new System.NotImplementedException();
	}
}
