using UnityEngine;

public class BinaryBufferWriter 
{
}
