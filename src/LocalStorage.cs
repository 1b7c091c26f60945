using UnityEngine;

public static class LocalStorage 
{
}
