/*
 * Configures a dialog with one or two accept buttons and an optional title, all texts localised,
 * and keeps a callback. Closing runs the base close and then passes the chosen value to the
 * callback.
 */
using System;
using UnityEngine;

public class UIConfirmationBox_onekey : UIDialogBox
{
	
	public UILabel descriptionLabel;
	public UILabel acceptLabel;
	public UILabel accept2Label;
	public UILabel titleLabel;
	
	public GameObject acceptButton1;
	public GameObject acceptButton2;
	
	public GameObject title;
	
	private Action<int> acceptDelegate;
	
	public void SetUp(string descriptText, string acceptText, string acceptText2,string titleText,Action<int> acceptCallback)
	{
		acceptLabel.text = Localization.Localize(acceptText);
		acceptButton1.SetActive(true);
		
		// One button is centred at y −130, or at y −180 for an object named "UI
		// ShowItemFH(Clone)". Two buttons sit at x 115 and x −160.
		if (acceptText2 == null || acceptText2 == string.Empty)
		{
			acceptButton2.SetActive(false);
			acceptButton1.transform.localPosition=new Vector3(0, -130, 0);
			if (gameObject.name=="UI ShowItemFH(Clone)")
			{
				acceptButton1.transform.localPosition=new Vector3(0, -180, 0);
			}
			
		}
		else
		{
			accept2Label.text = Localization.Localize(acceptText2);
			acceptButton2.SetActive(true);
			acceptButton1.transform.localPosition=new Vector3(115, -130, 0);
			acceptButton2.transform.localPosition=new Vector3(-160, -130, 0);
		}
		// A null or empty title hides the title object.
		if (titleText == null || titleText == string.Empty)
		{
			title.SetActive(false);
		}
		else
		{
			title.SetActive(true);
			titleLabel.text = Localization.Localize(titleText);
		}
		
		descriptionLabel.text = Localization.Localize(descriptText);
		// A null callback is accepted and skipped on close.
		acceptDelegate = acceptCallback;
	}
	
	protected override void CloseWithValue(int value)
	{
		base.CloseWithValue(value);
		
		if (acceptDelegate != null)
		{
			acceptDelegate(value);
		}
	}
	
	private void CloseRequested()
	{
		// A close request becomes Accept(1) when the second button is visible, otherwise
		// Accept(0).
		if (acceptButton2.activeInHierarchy)
		{
			Accept(1);
		}
		else
		{
			Accept(0);
		}
	}
	
}
