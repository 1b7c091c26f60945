using UnityEngine;

public class HUDManager : Singleton<HUDManager>
{
}
