using UnityEngine;

/// <summary>
/// One action of the controller setup: shows the key it is mapped to, and on a tap the dialog
/// listens for the next key pressed.
/// </summary>
public class ControllerKeySetupButton : MonoBehaviour
{
	public UIControllerSetupDialog dialog;
	public InventoryManager.ConfigurableKey key;
	public UILabel label;
	public UISprite background;

	void Start()
	{
		dialog.RegisterButton(this, key);
	}

	/// <summary>Each time the dialog opens, the key as mapped now (after a reset to the defaults too).</summary>
	void OnEnable()
	{
		Finished();
	}

	void OnClick()
	{
		label.text = "?";
		dialog.ListenForKey(key);
	}

	/// <summary>
	/// The key pressed is taken by another action.
	/// </summary>
	public void Conflict()
	{
		label.text = Singleton<InventoryManager>.Instance.GetControllerMapping(key);
		background.spriteName = "buttonRed";
	}

	public void Finished()
	{
		label.text = Singleton<InventoryManager>.Instance.GetControllerMapping(key);
		background.spriteName = "buttonBrown";
	}
}
