using System;
using UnityEngine;

public class UIshowitemHFBox : UIDialogBox
{
	public void SetUp(string descriptText, string acceptText, string acceptText2, string titleText, Action<int> acceptCallback)
	{
		throw new NotImplementedException();
	}

	public void SetUpSprite(string atlasSpriteName, string armorySpriteName)
	{
		throw new NotImplementedException();
	}
}
