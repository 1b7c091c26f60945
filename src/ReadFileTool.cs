using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Reads the game's tables from the resources: tab-separated text whose first line names the row
/// class's fields, one row a line. A field the header does not name keeps its initial value.
/// </summary>
public static class ReadFileTool 
{
	public static T[] AddressToClasses<T>(string address)
	{
		TextAsset file = (TextAsset)Resources.Load(address);
		string[] lines = file.text.Replace("\r", string.Empty).Split('\n');
		FieldInfo[] columns = Array.ConvertAll(lines[0].Split('\t'), name => typeof(T).GetField(name));
		List<T> rows = new List<T>();
		for (int i = 1; i < lines.Length; i++)
		{
			if (lines[i].Length == 0)
			{
				continue;
			}
			string[] cells = lines[i].Split('\t');
			T row = Activator.CreateInstance<T>();
			for (int c = 0; c < cells.Length; c++)
			{
				columns[c].SetValue(row, Convert.ChangeType(cells[c], columns[c].FieldType));
			}
			rows.Add(row);
		}
		return rows.ToArray();
	}

	public static T[] AddressToClasses_ZiKu<T>(string address)
	{
		return AddressToClasses<T>(address);
	}

	public static T[] AddressToClasses_CommSetting<T>(string address)
	{
		return AddressToClasses<T>(address);
	}

	public static T[] AddressToClasses_Goods<T>(string address)
	{
		return AddressToClasses<T>(address);
	}
}
