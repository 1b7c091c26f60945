using UnityEngine;

/// <summary>
/// On the avatar dialog: once the server has the new avatar, the dialog closes onto the profile.
/// </summary>
public class UIDialogBoxButton_evdevan : MonoBehaviour
{
	public static UIDialogBoxButton_evdevan intance;

	public UIDialogBox dialogBox;
	public int acceptValue;

	void Awake()
	{
		intance = this;
	}

	public void Showdialog_()
	{
		dialogBox.Accept(acceptValue);
	}
}
