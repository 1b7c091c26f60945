using UnityEngine;

public class BinaryBufferReader 
{
}
