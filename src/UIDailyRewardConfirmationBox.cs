/*
 * Adds a settable amount label to the confirmation dialog.
 */
using UnityEngine;

public class UIDailyRewardConfirmationBox : UIConfirmationBox
{
	public UILabel amountLabel;
	
	public void SetAmountLabel(string amountText)
	{
		amountLabel.text = amountText;
	}
}
