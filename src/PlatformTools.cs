using UnityEngine;

public class PlatformTools : Singleton<PlatformTools>
{
}
