using UnityEngine;

public class AudioManager : Singleton<AudioManager>
{
	public void ToggleSound()
	{
		throw new System.NotImplementedException();
	}
}
