using UnityEngine;

public class AudioSet : MonoBehaviour
{
	public AudioClip[] m_clips;

	public void Play()
	{
		throw new System.NotImplementedException();
	}
}
