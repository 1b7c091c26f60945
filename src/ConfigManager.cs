using UnityEngine;

public class ConfigManager : Singleton<ConfigManager>
{
}
