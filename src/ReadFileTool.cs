using UnityEngine;

public static class ReadFileTool 
{
}
