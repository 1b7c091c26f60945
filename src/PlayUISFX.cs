/*
 * When clicked, asks ClickFocusManager to accept this object's collider and, only if it does,
 * plays the confirm or cancel UI sound chosen by type.
 */
using UnityEngine;

public class PlayUISFX : MonoBehaviour
{
	public enum SFXType
	{
		confirm,
		cancel
	}

	public SFXType type;

	private void OnClick()
	{
		if (!Singleton<ClickFocusManager>.Instance.ProposeClick(this.gameObject.collider))
		{
			return;
		}

		switch (type)
		{
		case SFXType.cancel:
			Singleton<UISoundPlayer>.Instance.PlayCancel();
			break;
		case SFXType.confirm:
			Singleton<UISoundPlayer>.Instance.PlayConfirm();
			break;
		}
	}
}
