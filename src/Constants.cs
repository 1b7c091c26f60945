using UnityEngine;

public static class Constants 
{
	/// <summary>
	/// Layer numbers as set on the objects; user layers start at 8.
	/// </summary>
	public enum Layers
	{
		SolidToPlayer = 8,
		SolidToPlayerOnly,
		SolidToPlayerTriggerTouch,
		Breakable,
		GUI
	}

	public enum ActionKeyMap
	{
		Jump,
		Sword,
		Slide,
		ShieldUp,
		Menu_Back
	}

	/// <summary>
	/// Menu_Back has no key of its own and answers the default key.
	/// </summary>
	public static InputManager.KeyType ActionToKey(ActionKeyMap action)
	{
		switch (action)
		{
			case ActionKeyMap.Jump: return InputManager.KeyType.Up;
			case ActionKeyMap.Sword: return InputManager.KeyType.Right;
			case ActionKeyMap.Slide: return InputManager.KeyType.Down;
			case ActionKeyMap.ShieldUp: return InputManager.KeyType.Left;
			default: return default(InputManager.KeyType);
		}
	}

	public static int MakeLayerMask(params Layers[] layers)
	{
		int mask = 0;
		foreach (Layers layer in layers)
		{
			mask |= 1 << (int)layer;
		}
		return mask;
	}
}
