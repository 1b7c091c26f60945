using UnityEngine;

public class UIDialogBoxButton_evdevan : MonoBehaviour
{
	public static UIDialogBoxButton_evdevan intance;

	void Awake()
	{
		intance = this;
	}

	public void Showdialog_()
	{
		throw new System.NotImplementedException();
	}
}
