using UnityEngine;

public class UIDialogBoxButton_changeName_quan : MonoBehaviour
{
	public static UIDialogBoxButton_changeName_quan intance;

	void Awake()
	{
		intance = this;
	}

	public void showdialog()
	{
		throw new System.NotImplementedException();
	}

	public void Closethescreen()
	{
		throw new System.NotImplementedException();
	}
}
