using UnityEngine;

public class InputManager : Singleton<InputManager>
{
	public enum KeyType
	{
		Left,
		Right,
		Up,
		Down
	}

	public enum KeyEventType
	{
		Triggered,
		Released,
		ReleaseTriggered
	}

	public void KeyEvent(KeyType key, KeyEventType eventType)
	{
		throw new System.NotImplementedException();
	}

	public bool GetPressed(KeyType key)
	{
		throw new System.NotImplementedException();
	}

	public bool GetTriggered(KeyType key)
	{
		throw new System.NotImplementedException();
	}

	public bool AnyKeyPressed()
	{
		throw new System.NotImplementedException();
	}
}
