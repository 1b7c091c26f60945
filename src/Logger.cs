using UnityEngine;

public static class Logger 
{
}
