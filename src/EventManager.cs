using UnityEngine;

public static class EventManager 
{
	public delegate void FourButtonEventHandler();
}
