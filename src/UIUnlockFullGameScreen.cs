using UnityEngine;

public class UIUnlockFullGameScreen : UIDialogBox
{
	public void Setup(System.Action completeCallback)
	{
		throw new System.NotImplementedException();
	}
}
