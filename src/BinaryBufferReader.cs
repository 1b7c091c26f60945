/*
 * Parses a count followed by name/value string pairs into a lookup; a name read twice keeps its
 * last value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Reads what BinaryBufferWriter.Serialize wrote. Null or unreadable bytes give no fields.
/// </summary>
public class BinaryBufferReader 
{
	Dictionary<string, string> fields = new Dictionary<string, string>();

	public BinaryBufferReader(byte[] data)
	{
		if (data == null)
		{
			return;
		}
		try
		{
			using (BinaryReader reader = new BinaryReader(new MemoryStream(data)))
			{
				int count = reader.ReadInt32();
				// A zero or negative count skips the loop and leaves no fields.
				for (int i = 0; i < count; i++)
				{
					string name = reader.ReadString();
					fields[name] = reader.ReadString();
				}
			}
		}
		catch (Exception e) when (e is IOException || e is FormatException)
		{
			// Truncated data throws EndOfStreamException, an IOException, so a partly read buffer
			// ends with no fields instead of some.
			fields.Clear();
		}
	}

	public string GetString(string name, string defaultValue)
	{
		string value;
		return fields.TryGetValue(name, out value) ? value : defaultValue;
	}
}
