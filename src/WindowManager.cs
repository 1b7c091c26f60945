using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The stack of open dialogs. Each dialog shown is raised above the one beneath it, and the mask
/// sits between the top dialog and the rest so that only the top dialog takes input.
/// </summary>
public class WindowManager : Singleton<WindowManager>
{
	public UIPanel mask;

	List<UIDialogBox> stack = new List<UIDialogBox>();

	/// <summary>
	/// A dialog already on the stack is taken off first, so it comes back on top.
	/// </summary>
	public void ShowDialog(UIDialogBox dialog)
	{
		stack.Remove(dialog);
		int maskDepth = (stack.Count > 0 ? stack[stack.Count - 1].MaxPanelDepth : 0) + 1;
		stack.Add(dialog);
		dialog.Show();
		dialog.BringToFront(maskDepth + 1);
		SetMask(true, maskDepth);
	}

	/// <summary>
	/// The dialog plays its hide transition and then closes itself through CloseDialog.
	/// </summary>
	public void HideDialog(UIDialogBox dialog)
	{
		dialog.Hide();
	}

	public void CloseDialog(UIDialogBox dialog)
	{
		stack.Remove(dialog);
		if (stack.Count > 1)
		{
			SetMask(true, stack[stack.Count - 2].MaxPanelDepth + 1);
		}
		else
		{
			SetMask(stack.Count == 1, 1);
		}
	}

	public void HideMask()
	{
		SetMask(false, 0);
	}

	/// <summary>
	/// Forgets the open dialogs without closing them, as when a level load takes them away.
	/// </summary>
	public void clearStack()
	{
		stack.Clear();
	}

	void SetMask(bool shown, int depth)
	{
		if (mask != null)
		{
			mask.gameObject.SetActive(shown);
			mask.depth = depth;
		}
	}
}
