/*
 * Help or about dialog whose labels UIMoreDialog fills; Accept only defers to the base dialog.
 */
using UnityEngine;

public class UIMoreDialog_help : UIDialogBox {
	public UILabel des;
	public UILabel title;
	
	public override void Accept(int value)
	{
		base.Accept(value);
	}
}
