using UnityEngine;

public class ClickFocusManager : Singleton<ClickFocusManager>
{
}
