using UnityEngine;

/// <summary>
/// The four direction keys the game reads, fed by the keyboard (the keys the player mapped to the
/// actions) and by KeyEvent (swipes, the tutorial). What happens during a frame counts from the
/// next frame on, for every reader alike: a trigger lasts that one frame, a keyboard key is let go
/// after it.
/// </summary>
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

	const int KEYS = 4;

	bool[] pressed = new bool[KEYS];
	bool[] triggered = new bool[KEYS];
	bool[] nextPressed = new bool[KEYS];
	bool[] nextTriggered = new bool[KEYS];

	void LateUpdate()
	{
		for (int i = 0; i < KEYS; i++)
		{
			bool keyDown = Input.GetKeyDown(KeyName((KeyType)i));
			pressed[i] = nextPressed[i] || keyDown;
			triggered[i] = nextTriggered[i] || keyDown;
			nextTriggered[i] = false;
		}
	}

	/// <summary>
	/// The keyboard key of the action that the key stands for.
	/// </summary>
	string KeyName(KeyType key)
	{
		for (int i = 0; i < KEYS; i++)
		{
			if (Constants.ActionToKey((Constants.ActionKeyMap)i) == key)
			{
				return Singleton<InventoryManager>.Instance.GetControllerMapping((InventoryManager.ConfigurableKey)i);
			}
		}
		return null;
	}

	public void KeyEvent(KeyType key, KeyEventType eventType)
	{
		if (eventType == KeyEventType.Triggered)
		{
			nextPressed[(int)key] = true;
			nextTriggered[(int)key] = true;
		}
		else
		{
			nextPressed[(int)key] = false;
		}
	}

	public bool GetPressed(KeyType key)
	{
		return pressed[(int)key];
	}

	public bool GetTriggered(KeyType key)
	{
		return triggered[(int)key];
	}

	public bool AnyKeyPressed()
	{
		for (int i = 0; i < KEYS; i++)
		{
			if (pressed[i])
			{
				return true;
			}
		}
		return false;
	}
}
