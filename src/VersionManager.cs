/*
 * One shared instance exposing a version number and its text, neither settable from code.
 */
using UnityEngine;

public class VersionManager : Singleton<VersionManager>
{
	[SerializeField] int version;
	[SerializeField] string versionString;

	public int Version
	{
		get { return version; }
	}

	public string VersionString
	{
		get { return versionString; }
	}
}
