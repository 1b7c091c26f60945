using UnityEngine;

/// <summary>
/// The background music, looped; it plays only while music is turned on in the settings.
/// </summary>
public class MusicController : Singleton<MusicController>
{
	public AudioClip music;

	AudioSource source;

	void Awake()
	{
		source = gameObject.AddComponent<AudioSource>();
		source.clip = music;
		source.loop = true;
	}

	void Start()
	{
		StartMusic();
	}

	public void StartMusic()
	{
		if (Singleton<InventoryManager>.Instance.GetMusicOn())
		{
			source.Play();
		}
	}

	public void StopMusic()
	{
		source.Stop();
	}

	public void PauseMusic()
	{
		source.Pause();
	}

	public void ResumeMusic()
	{
		StartMusic();
	}

	/// <summary>
	/// Called after the setting has changed: starts or stops the music to match it.
	/// </summary>
	public void ToggleMusic()
	{
		if (Singleton<InventoryManager>.Instance.GetMusicOn())
		{
			StartMusic();
		}
		else
		{
			StopMusic();
		}
	}
}
