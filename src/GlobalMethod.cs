using UnityEngine;

public class GlobalMethod : Singleton<GlobalMethod>
{
}
