/*
 * Confirmation box whose label callers fill with an earned amount.
 */
using UnityEngine;

public class UIEarnedCoinsConfirmationBox : UIConfirmationBox
{
	public UILabel amountLabel;
	
	public void SetAmountLabel(string amountText)
	{
		amountLabel.text = amountText;
	}
}
