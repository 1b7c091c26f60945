using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Named string fields written as a count followed by name/value pairs; a name added twice keeps
/// its last value.
/// </summary>
public class BinaryBufferWriter 
{
	Dictionary<string, string> fields = new Dictionary<string, string>();

	public void AddField(string name, string value)
	{
		fields[name] = value ?? string.Empty;
	}

	public virtual byte[] Serialize()
	{
		using (MemoryStream stream = new MemoryStream())
		using (BinaryWriter writer = new BinaryWriter(stream))
		{
			writer.Write(fields.Count);
			foreach (KeyValuePair<string, string> field in fields)
			{
				writer.Write(field.Key);
				writer.Write(field.Value);
			}
			writer.Flush();
			return stream.ToArray();
		}
	}
}
