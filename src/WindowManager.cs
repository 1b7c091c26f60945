using UnityEngine;

public class WindowManager : Singleton<WindowManager>
{
	public void ShowDialog(UIDialogBox dialog)
	{
		throw new System.NotImplementedException();
	}

	public void HideDialog(UIDialogBox dialog)
	{
		throw new System.NotImplementedException();
	}

	public void CloseDialog(UIDialogBox dialog)
	{
		throw new System.NotImplementedException();
	}

	public void HideMask()
	{
		throw new System.NotImplementedException();
	}

	public void clearStack()
	{
		throw new System.NotImplementedException();
	}
}
