using UnityEngine;

public static class Constants 
{
	public enum Layers { }
	public enum ActionKeyMap { }
}
