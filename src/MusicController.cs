using UnityEngine;

public class MusicController : Singleton<MusicController>
{
	public void StartMusic()
	{
		throw new System.NotImplementedException();
	}

	public void StopMusic()
	{
		throw new System.NotImplementedException();
	}

	public void PauseMusic()
	{
		throw new System.NotImplementedException();
	}

	public void ResumeMusic()
	{
		throw new System.NotImplementedException();
	}

	public void ToggleMusic()
	{
		throw new System.NotImplementedException();
	}
}
