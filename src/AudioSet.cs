using UnityEngine;

/// <summary>
/// A sound effect with its variants: each Play picks one of the clips at random.
/// </summary>
public class AudioSet : MonoBehaviour
{
	public AudioClip[] m_clips;

	AudioSource source;

	void Awake()
	{
		source = gameObject.AddComponent<AudioSource>();
	}

	/// <summary>
	/// Silent while sound is turned off in the settings.
	/// </summary>
	public void Play()
	{
		if (Singleton<InventoryManager>.Instance.GetSoundOn() && m_clips.Length > 0)
		{
			source.clip = m_clips[Random.Range(0, m_clips.Length)];
			source.Play();
		}
	}
}
