using UnityEngine;

/// <summary>
/// On a dialog whose change the server has taken: tells the player so, and closes the dialog.
/// </summary>
public class UIDialogBoxButton_changeName_quan : MonoBehaviour
{
	public static UIDialogBoxButton_changeName_quan intance;

	public UIDialogBox dialogBox;
	public int acceptValue;
	public string content;

	void Awake()
	{
		intance = this;
	}

	public void showdialog()
	{
		test.intance.TipsScreenshow(content, "提示");
	}

	public void Closethescreen()
	{
		dialogBox.Accept(acceptValue);
	}
}
