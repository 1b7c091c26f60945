using UnityEngine;

public class InputManager : Singleton<InputManager>
{
	public enum KeyType { }
}
