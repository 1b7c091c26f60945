using System;
using System.Collections.Generic;
using JsonFx.Json;
using UnityEngine;

/// <summary>
/// The game's settings from the server: a flat JSON object whose keys are dotted names, e.g.
/// "prices.sku1". The last one received is kept on the device and read again at start.
/// </summary>
public class ConfigManager : Singleton<ConfigManager>
{
	const string PREFS_KEY = "config";

	public event Action ConfigChangedEvent;

	Dictionary<string, object> values = new Dictionary<string, object>();

	void Awake()
	{
		string saved = PlayerPrefs.GetString(PREFS_KEY, string.Empty);
		if (saved.Length > 0)
		{
			values = new JsonReader(saved).Deserialize<Dictionary<string, object>>();
		}
	}

	public void SaveConfig(string config)
	{
		values = new JsonReader(config).Deserialize<Dictionary<string, object>>();
		PlayerPrefs.SetString(PREFS_KEY, config);
		PlayerPrefs.Save();
		if (ConfigChangedEvent != null)
		{
			ConfigChangedEvent();
		}
	}

	/// <summary>
	/// defaultValue when the key is absent or not a whole number.
	/// </summary>
	public int GetValue(string key, int defaultValue)
	{
		object value;
		return values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
	}

	public bool GetValue(string key, bool defaultValue)
	{
		object value;
		return values.TryGetValue(key, out value) && value is bool ? (bool)value : defaultValue;
	}
}
