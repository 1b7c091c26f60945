using UnityEngine;

public class UISoundPlayer : Singleton<UISoundPlayer>
{
}
