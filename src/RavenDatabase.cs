using UnityEngine;

public class RavenDatabase : Singleton<RavenDatabase>
{
	public class RavenInfo { }
}
