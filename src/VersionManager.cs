using UnityEngine;

public class VersionManager : Singleton<VersionManager>
{
}
