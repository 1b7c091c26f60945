using UnityEngine;

/// <summary>
/// Serializes like BinaryBufferWriter, then XORs the bytes with the device key; with no key the
/// bytes are left as they are.
/// </summary>
public class EncryptedBinaryBufferWriter : BinaryBufferWriter
{
	byte[] key;

	public EncryptedBinaryBufferWriter(byte[] key = null)
	{
		this.key = key;
	}

	public override byte[] Serialize()
	{
		return Transform(base.Serialize(), key);
	}

	internal static byte[] Transform(byte[] data, byte[] key)
	{
		if (data == null || key == null || key.Length == 0)
		{
			return data;
		}
		byte[] result = new byte[data.Length];
		for (int i = 0; i < data.Length; i++)
		{
			result[i] = (byte)(data[i] ^ key[i % key.Length]);
		}
		return result;
	}
}
