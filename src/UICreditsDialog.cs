/*
 * Opens external links for credits-dialog buttons: value 1 opens the more-games link for the
 * Google Play or Amazon billing platform, and value 2 opens the localisation link on non-TV
 * devices. Other values do nothing here.
 */
using UnityEngine;

public class UICreditsDialog : UIDialogBox
{
	public string androidMoreGamesString;
	public string iosMoreGamesString;
	public string amazonMoreGamesString;
	
	public string japaneseLocLink;
	
	public override void Accept(int value)
	{
		if (value == 1)
		{
			if (Unibiller.BillingPlatform == Unibill.Impl.BillingPlatform.GooglePlay)
			{
				PlatformTools.Instance.OpenURL(androidMoreGamesString);
			}
			else if (Unibiller.BillingPlatform == Unibill.Impl.BillingPlatform.AmazonAppstore)
			{
				PlatformTools.Instance.OpenURL(amazonMoreGamesString);
			}
		}
		else if (value == 2 && !PlatformTools.Instance.IsTV())
		{
			PlatformTools.Instance.OpenURL(japaneseLocLink);
		}
	}
}
