using UnityEngine;

public class RavenDatabase : Singleton<RavenDatabase>
{
	public class RavenInfo { }

	public RavenInfo[] GetSequence(int levelIndex)
	{
		throw new System.NotImplementedException();
	}

	public RavenInfo GetRandom(int levelIndex)
	{
		throw new System.NotImplementedException();
	}
}
