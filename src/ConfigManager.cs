using System;
using UnityEngine;

public class ConfigManager : Singleton<ConfigManager>
{
	public event Action ConfigChangedEvent;

	public void SaveConfig(string config)
	{
		throw new NotImplementedException();
	}

	public int GetValue(string key, int defaultValue)
	{
		throw new NotImplementedException();
	}

	public bool GetValue(string key, bool defaultValue)
	{
		throw new NotImplementedException();
	}
}
