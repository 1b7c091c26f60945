using UnityEngine;

public class EncryptedBinaryBufferReader 
{
}
