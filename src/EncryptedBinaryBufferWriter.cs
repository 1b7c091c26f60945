using UnityEngine;

public class EncryptedBinaryBufferWriter 
{
}
