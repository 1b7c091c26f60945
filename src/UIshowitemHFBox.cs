using System;
using UnityEngine;

/// <summary>
/// An item's picture, name and description, opened from a helper's items.
/// </summary>
public class UIshowitemHFBox : UIDialogBox
{
	public UILabel descriptionLabel;
	public UILabel titleLabel;
	public UISprite itemSprite;

	public void SetUp(string descriptText, string acceptText, string acceptText2, string titleText, Action<int> acceptCallback)
	{
		descriptionLabel.text = Localization.Localize(descriptText);
		titleLabel.text = titleText;
	}

	public void SetUpSprite(string atlasSpriteName, string armorySpriteName)
	{
		itemSprite.spriteName = armorySpriteName;
	}
}
