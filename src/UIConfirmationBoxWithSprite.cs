/*
 * Adds two optional sprites to the confirmation dialog. SetUpSprite shows or hides each one by
 * whether a sprite name is given.
 */
using System;
using UnityEngine;

public class UIConfirmationBoxWithSprite : UIConfirmationBox
{
	public UISprite armorySprite;
	public UISprite atlasSprite;

    private Action<int> acceptDelegate;
    
	public void SetUpSprite(string atlasSpriteName, string armorySpriteName)
	{
		// A null or empty name hides the sprite. Any other name replaces it and refits it to the
		// old size.
		if (atlasSpriteName == null || atlasSpriteName == string.Empty)
		{
			atlasSprite.enabled = false;
		}
		else
		{
			// The size is read before spriteName changes so that FitSprite fits the new sprite
			// into the widget's current box.
			int atlasSpriteWidth = atlasSprite.width;
			int atlasSpriteHeight = atlasSprite.height;
			
			atlasSprite.spriteName = atlasSpriteName;
			Utils.FitSprite(atlasSprite, atlasSpriteWidth, atlasSpriteHeight);
			atlasSprite.enabled = true;
		}
		
		if (armorySpriteName == null || armorySpriteName == string.Empty)
        {
	        	armorySprite.enabled = false;
		}
		else
		{
			int armorySpriteWidth = armorySprite.width;
			int armorySpriteHeight = armorySprite.height;
			
			armorySprite.spriteName = armorySpriteName;
			Utils.FitSprite(armorySprite, armorySpriteWidth, armorySpriteHeight);
			armorySprite.enabled = true;
		}
	}
}
