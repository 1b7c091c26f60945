using UnityEngine;

/// <summary>
/// Reads what EncryptedBinaryBufferWriter wrote with the same device key.
/// </summary>
public class EncryptedBinaryBufferReader : BinaryBufferReader
{
	public EncryptedBinaryBufferReader(byte[] data, byte[] key = null)
		: base(EncryptedBinaryBufferWriter.Transform(data, key))
	{
	}
}
