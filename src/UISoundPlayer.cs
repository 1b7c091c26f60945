using UnityEngine;

/// <summary>
/// The menu sounds for a confirmed and a cancelled choice.
/// </summary>
public class UISoundPlayer : Singleton<UISoundPlayer>
{
	public AudioSet confirmSFX;
	public AudioSet cancelSFX;

	public void PlayConfirm()
	{
		confirmSFX.Play();
	}

	public void PlayCancel()
	{
		cancelSFX.Play();
	}
}
