using UnityEngine;

public class UISoundPlayer : Singleton<UISoundPlayer>
{
	public void PlayConfirm()
	{
		throw new System.NotImplementedException();
	}

	public void PlayCancel()
	{
		throw new System.NotImplementedException();
	}
}
