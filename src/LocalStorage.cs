using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Files kept in the folder that GAME_DATA_DIR names (a folder under the system's temp by default).
/// </summary>
public static class LocalStorage 
{
	static string PathFor(string name)
	{
		string dir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
		if (string.IsNullOrEmpty(dir))
		{
			dir = Path.Combine(Path.GetTempPath(), "game-data");
		}
		Directory.CreateDirectory(dir);
		return Path.Combine(dir, name);
	}

	public static void Save(string name, byte[] data)
	{
		File.WriteAllBytes(PathFor(name), data);
	}

	/// <summary>
	/// Null when nothing was saved under name.
	/// </summary>
	public static byte[] Load(string name)
	{
		string path = PathFor(name);
		return File.Exists(path) ? File.ReadAllBytes(path) : null;
	}
}
