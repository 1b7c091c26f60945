using UnityEngine;

public class ObjectivesManager : Singleton<ObjectivesManager>
{
	public enum ObjectiveType { }
}
