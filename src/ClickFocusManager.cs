using UnityEngine;

/// <summary>
/// Grants a frame's click to the first collider that proposes it: every component on that collider
/// gets it, any other collider is refused until the frame ends.
/// </summary>
public class ClickFocusManager : Singleton<ClickFocusManager>
{
	Collider clickOwner;

	public bool ProposeClick(Collider collider)
	{
		if (clickOwner == null)
			clickOwner = collider;
		return clickOwner == collider;
	}

	void LateUpdate()
	{
		clickOwner = null;
	}
}
