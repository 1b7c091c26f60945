using UnityEngine;

/// <summary>
/// Sound effects follow the sound setting: AudioSet plays only while it is on.
/// </summary>
public class AudioManager : Singleton<AudioManager>
{
	/// <summary>
	/// Called after the setting has changed; turning sound off silences the effects playing.
	/// </summary>
	public void ToggleSound()
	{
		if (!Singleton<InventoryManager>.Instance.GetSoundOn())
		{
			foreach (AudioSet sound in FindObjectsOfType(typeof(AudioSet)))
			{
				sound.GetComponent<AudioSource>().Stop();
			}
		}
	}
}
