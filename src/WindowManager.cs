using UnityEngine;

public class WindowManager : Singleton<WindowManager>
{
}
